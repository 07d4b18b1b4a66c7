/*
 * Code-behind for a page that lists bid information records and narrows them by bid round,
 * industry, form status and time range. Each filter is held in a property whose setter reruns
 * UpdateFilter and UpdateModel. UpdateFilter builds a query string with numbered placeholders plus
 * a matching parameter list and hands them to NewCBInfoDataSource. UpdateModel asks
 * BidOpenServerProxy for records, choosing the call by the type of MainPage.Model and by the
 * status value, and passes the results to MainPage.GetNoticeForm. Pull-to-refresh turns the
 * indicator on and calls UpdateModel, and the server callbacks turn it off; swiping a row opens it
 * for editing when it is a draft or sent back.
 */
using QuataNo.Data;
using QuataNo.Models;
using QuataNo.Services;
using Syncfusion.XForms.Border;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Net;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuataNo.Views.BidOpen
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class NewCBInfoPage : ContentPage
    {
        /// <summary>
        /// Round id for the page; the setter has no equality check, so every assignment, even of
        /// the same value, reruns UpdateModel.
        /// </summary>
        private string _bidRoundId;
        public string BidRoundId
        {
            get => _bidRoundId;
            set
            {
                _bidRoundId = value;
                UpdateModel();
            }
        }

        /// <summary>
        /// Option lists exposed as public properties so bindings can reach them once BindingContext
        /// is set to the page.
        /// </summary>
        public ObservableCollection<IndustryClassification> IndustryCategories { get; set; }
        public ObservableCollection<FilterOption> StatusFilters { get; set; }
        public ObservableCollection<FilterOption> TimeFilters { get; set; }
        public ObservableCollection<BidRound> BidRounds { get; set; }
        public ObservableCollection<FilterOption> RoundFilters { get; set; }
        public ObservableCollection<IndustryFilterOption> IndustryFilters { get; set; }

        /// <summary>
        /// Setting the field directly, as InitIndustryData does, skips the notification and the
        /// reload that the property setter performs.
        /// </summary>
        IndustryFilterOption _selectedIndustry;
        public IndustryFilterOption SelectedIndustry
        {
            get { return _selectedIndustry; }
            set
            {
                // Reference comparison, so assigning a new FilterOption with the same contents
                // still counts as a change and triggers a reload.
                if (_selectedIndustry != value)
                {
                    _selectedIndustry = value;
                    OnPropertyChanged(nameof(SelectedIndustry));
                    // UpdateFilter runs before UpdateModel, so the local data source filter is
                    // rebuilt before the server request is sent.
                    UpdateFilter();
                    UpdateModel();
                }
            }
        }

        /// <summary>
        /// Selected round; its Value also selects the builder in UpdateFilter, where "-2" and "-3"
        /// pick owner ids and "0" means no round restriction.
        /// </summary>
        FilterOption _selectedBidRound;
        public FilterOption SelectedBidRound
        {
            get { return _selectedBidRound; }
            set
            {
                if (_selectedBidRound != value)
                {
                    _selectedBidRound = value;
                    OnPropertyChanged(nameof(SelectedBidRound));
                    UpdateFilter();
                    UpdateModel();
                }
            }
        }

        /// <summary>
        /// Order matters here: the controls must exist before the header template is assigned, and
        /// the option lists must be filled before BindingContext makes them visible to bindings.
        /// </summary>
        public NewCBInfoPage()
        {
            InitializeComponent();

            // Throws if the page resources hold no entry named "dataTemplate"; the as cast yields
            // null if the entry is not a DataTemplate.
            ListView.HeaderTemplate = Resources["dataTemplate"] as DataTemplate;

            // The setters called during initialisation already run UpdateFilter, which returns
            // early while status or time is still unset.
            InitData();

            BindingContext = this;

            ListView.RegisterListViewSwipeItem(0, "编辑", "#4DADDF");
            // Swipes on list items are routed to ListView_ItemSwiping, which cancels the swipe and
            // acts on the row directly.
            ListView.ItemSwiping += ListView_ItemSwiping;
        }

        // 名称列表项模板：底部细线的圆角边框内显示加粗的名称
        private static DataTemplate CreateNameItemTemplate()
        {
            // The factory delegate runs once for each realised item, so every row gets its own
            // label and border instances.
            return new DataTemplate(() =>
            {
                var label = new Label
                {
                    Margin = new Thickness(10, 0, 0, 0),
                    BackgroundColor = Color.Transparent,
                    FontSize = 22,
                    FontAttributes = FontAttributes.Bold
                };
                // Binds to the Name property of whatever object is the item's binding context, and
                // is resolved at runtime.
                label.SetBinding(Label.TextProperty, "Name");

                return new SfBorder
                {
                    CornerRadius = new Thickness(10),
                    BorderColor = Color.LightGray,
                    BackgroundColor = Color.Transparent,
                    BorderThickness = new Thickness(0, 0, 0, 1),
                    Padding = new Thickness(5),
                    Content = label
                };
            });
        }

        private void InitData()
        {
            InitRoundData();
            InitIndustryData();
            InitStatusFilters();
            InitTimeFilters();
        }

        /// <summary>
        /// Requires GetBidRounds to return at least one round, since element 0 is read without a
        /// check and an empty list would throw.
        /// </summary>
        private void InitRoundData()
        {
            BidRounds = ClassManager.GetBidRounds();
            // Goes through the property setter, so notification and UpdateFilter and UpdateModel
            // run; UpdateFilter stops early unless status and time are already set.
            SelectedBidRound = new FilterOption
            {
                Name = BidRounds[0].Name,
                Type = FilterType.Round,
                Value = BidRounds[0].ID
            };
        }

        /// <summary>
        /// Requires at least one industry option, since element 0 is read without a count check.
        /// </summary>
        private void InitIndustryData()
        {
            IndustryFilters = ClassManager.GetIndustrys();
            // Copies the first option into a new object rather than reusing it, and writes the
            // backing field so no reload runs at this point.
            _selectedIndustry = new IndustryFilterOption
            {
                Name = IndustryFilters[0].Name,
                ClassId = IndustryFilters[0].ClassId,
                IndustryLevel = IndustryFilters[0].IndustryLevel,
                ParentId = IndustryFilters[0].ParentId
            };
        }

        /// <summary>
        /// Builds one status option per CBInfoFormStatus member, using its description as the
        /// label.
        /// </summary>
        private void InitStatusFilters()
        {
            // 创建一个列出枚举值的列表
            Array items = Enum.GetValues(typeof(CBInfoFormStatus));

            StatusFilters = new ObservableCollection<FilterOption>();

            foreach (var v in items)
            {
                var enumVal = (CBInfoFormStatus)v;
                // Value is the member's integer as text, for example 3 becomes "3", matching the
                // string constants that UpdateModel and UpdateFilter compare against.
                StatusFilters.Add(new FilterOption
                {
                    Name = CBInfoFormStatus_extensions.GetDescription(enumVal),
                    Type = FilterType.Status,
                    Value = ((int)v).ToString()
                });
            }
        }

        /// <summary>
        /// Builds the time options the same way as the status options; the values "4" (custom
        /// range) and "6" (no time clause in UpdateFilter) are handled specially elsewhere in this
        /// class.
        /// </summary>
        private void InitTimeFilters()
        {
            // 创建一个列出枚举值的列表
            Array items = Enum.GetValues(typeof(TimeType));

            TimeFilters = new ObservableCollection<FilterOption>();

            foreach (var v in items)
            {
                var enumVal = (TimeType)v;
                TimeFilters.Add(new FilterOption
                {
                    Name = TimeType_extensions.GetDescription(enumVal),
                    Type = FilterType.Time,
                    Value = ((int)v).ToString()
                });
            }

            // Enum.GetValues orders members by value, so this picks the second-lowest TimeType and
            // needs at least two members; the setter then runs the full reload.
            CurrentTimeType = TimeFilters[1];
        }
        #region 下拉菜单内容

        // 当前选择的时间
        FilterOption _currentTimeType;
        /// <summary>
        /// Unlike the other filter setters, this one has no equality check, so reassigning the same
        /// option still toggles the picker and reloads.
        /// </summary>
        public FilterOption CurrentTimeType
        {
            get { return _currentTimeType; }
            set
            {
                _currentTimeType = value;
                OnPropertyChanged(nameof(CurrentTimeType));

                // Runs after the notification, so bound views already show the new option when the
                // picker visibility and the data are updated.
                OnTimeFilterChanged(_currentTimeType);
            }
        }

        // 是否显示时间选择器
        bool _isCustomTimePickerVisible;

        public bool IsCustomTimePickerVisible
        {
            get { return _isCustomTimePickerVisible; }
            set
            {
                if (_isCustomTimePickerVisible != value)
                {
                    _isCustomTimePickerVisible = value;
                    OnPropertyChanged(nameof(IsCustomTimePickerVisible));
                }
            }
        }

        /// <summary>
        /// Shows the custom time picker only for value "4", the same value for which UpdateModel
        /// reads the custom start and end dates.
        /// </summary>
        private void OnTimeFilterChanged(FilterOption selectedFilterOption)
        {
            // A null selection hides the picker; UpdateModel then stops and shows a prompt to
            // choose a time.
            if (selectedFilterOption != null && selectedFilterOption.Value == "4")
                IsCustomTimePickerVisible = true;
            else
                IsCustomTimePickerVisible = false;

            UpdateFilter();
            UpdateModel();
        }

        // 当前选择的状态
        FilterOption _currentStatus;
        /// <summary>
        /// Changing the status rebuilds the filter and reloads; the status string chooses the
        /// branch in both UpdateFilter and UpdateModel.
        /// </summary>
        public FilterOption CurrentStatus
        {
            get { return _currentStatus; }
            set
            {
                if (_currentStatus != value)
                {
                    _currentStatus = value;
                    OnPropertyChanged(nameof(CurrentStatus));

                    UpdateFilter();
                    UpdateModel();
                }

            }
        }
        #endregion

        /// <summary>
        /// The swipe is cancelled so the row never stays open, and the swipe gesture works only as
        /// an edit command.
        /// </summary>
        void ListView_ItemSwiping(object sender, Syncfusion.ListView.XForms.ItemSwipingEventArgs e)
        {
            //cancel item swiping event
            e.Cancel = true;

            // Rows are expected to be CBInfoObject; any other item type gives null here and the
            // switch below then throws.
            var entity = e.DataItem as CBInfoObject;

            // Only Drafted and BackReview forms may be edited; every other status only gets a
            // toast.
            switch (entity.FormStatus)
            {
                case CBInfoFormStatus.Drafted:
                case CBInfoFormStatus.BackReview:
                    {
                        Xamarin.Essentials.NetworkAccess accessType = Xamarin.Essentials.NetworkAccess.Unknown;

                        // Any exception from the connectivity query is swallowed and leaves the
                        // value as Unknown, which the check below treats as offline.
                        try
                        {
                            accessType = Xamarin.Essentials.Connectivity.NetworkAccess;
                        }
                        catch (Exception)
                        {

                        }

                        // Editing needs full internet access; limited or local-only access is
                        // rejected the same way as no connection.
                        if (accessType != Xamarin.Essentials.NetworkAccess.Internet)
                        {
                            CommonHelper.ShowAlert("当前没有网络，无法编辑! ", MessageLevel.Error);
                            return;
                        }

                        // The edit page receives the same entity instance as its Model rather than
                        // a copy.
                        var createForm = new BS_BidOpen_CreateNewPage();
                        createForm.Model = entity;
                        Navigation.PushAsync(createForm);
                    }
                    break;

                default:
                    MessageService.ShowToast("不是草稿或待改不能编辑!");
                    break;
            }
        }

        /// <summary>
        /// Only a switch moving to on starts a request; turning it off does nothing.
        /// </summary>
        private void SfSwitch_StateChanged(object sender, Syncfusion.XForms.Buttons.SwitchStateChangedEventArgs e)
        {
            if (e.NewValue == true)
            {
                // Model is used through dynamic, so it must expose a SecurityConfirmUsers
                // collection with Clear and Add, or the calls fail at runtime with a binder
                // exception.
                BidOpenServerProxy.GetBidOpenParamNew((data) =>
                {
                    // 安全释放旧的人员库
                    if (e.OldValue == false && data != null)
                    {
                        ((dynamic)Model).SecurityConfirmUsers.Clear();
                        // The user list is cleared and then refilled only when the switch was
                        // previously off and the server returned data, so a null response leaves
                        // the old users in place.
                        foreach (var user in data)
                        {
                            ((dynamic)Model).SecurityConfirmUsers.Add(user);
                        }
                    }
                });
            }
        }

        /// <summary>
        /// Starts as a plain object, so code relying on dynamic members of Model needs a real model
        /// to have been assigned first.
        /// </summary>
        object _model = new object();
        public object Model
        {
            get
            {
                return _model;
            }
            set
            {
                _model = value;
                OnPropertyChanged(nameof(Model));
                // The bound items are cleared before reloading, so the old rows are not shown
                // while the new request is pending.
                ListView.ItemsSource = null;

                UpdateModel();
            }
        }
        /// <summary>
        /// Sends the server query for the current filters; results arrive asynchronously through
        /// callbacks that fill MainPage and end the refresh indicator.
        /// </summary>
        public void UpdateModel()
        {
            // Does nothing until MainPage is set, which lets the setters run safely during
            // construction.
            if (MainPage == null)
                return;

            if (CurrentTimeType == null)
            {
                MessageService.ShowToast("请选择时间");
                return;
            }
            else if (CurrentStatus == null)
            {
                MessageService.ShowToast("请选择状态");
                return;
            }

            long? startTime = null;
            long? endTime = null;
            // A custom range needs both picker dates to have values, since .Value on an empty
            // nullable throws.
            if (CurrentTimeType.Value == "4")
            {
                startTime = Helper.DateUtils.DateToUTCInMilliseconds(MainPage.CBCustomFilterTime.StartTime.Value);
                // One day is added to the end date so the whole last day is included; for example
                // a range of the 3rd to the 5th ends at the start of the 6th.
                endTime = Helper.DateUtils.DateToUTCInMilliseconds(MainPage.CBCustomFilterTime.EndTime.Value.AddDays(1));
            }

            // Tender models use the supplier-negotiation queries, while bid models use the
            // bid-notice queries further down.
            if (MainPage.Model is EPP_CBTender)
            {
                switch (CurrentStatus.Value)
                {
                    case "1":
                        {
                            // A non-blank search text takes priority, and the query then runs on
                            // the keyword and time range only, ignoring industry and round.
                            var filterKey = MainPage.CBEleFilterContent == null ? "" : MainPage.CBEleFilterContent.Trim();
                            if (filterKey != "")
                            {
                                BidOpenServerProxy.GetSupplierNegotiationBidsByPublisher((data) =>
                                {
                                    MainPage.GetNoticeForm(data.items);
                                }, (data) =>
                                {
                                    EndRefreshing();
                                }, 
                                filterKey, startTime, endTime
                                );
                            }
                            else
                            {
                                // Missing industry or round fall back to 0 and "0", which are
                                // passed to the server as the unrestricted values.
                                var industry = CurrentIndustry == null ? 0 : CurrentIndustry.ClassId;  // 这里使用ClassId查询，enterprise字段
                                var bidRoundId = MainPage.CurrentBidRound == null ? "0" : MainPage.CurrentBidRound.Value;
                                BidOpenServerProxy.GetSupplierNegotiationBidsByPublisher((data) =>
                                {
                                    MainPage.GetNoticeForm(data.items);
                                }, (data) =>
                                {
                                    EndRefreshing();
                                },
                                filterKey, startTime, endTime, null, null, 0, 0, industry, bidRoundId
                                );
                            }
                        }
                        break;
                    // Statuses "2", "3" and "4" use the filtered query with a fixed negotiation
                    // status; "3" is the only one sent without the time range.
                    case "2":
                        BidOpenServerProxy.GetFilterSupplierNegotiationBidsByPublisher((data) =>
                        {
                            MainPage.GetNoticeForm(data.items);
                        }, (data) =>
                        {
                            EndRefreshing();
                        },
                       FlyConstants.BidSupplierNegotiationStatus.Created, startTime, endTime);
                        break;
                    case "3":
                        BidOpenServerProxy.GetFilterSupplierNegotiationBidsByPublisher((data) =>
                        {
                            MainPage.GetNoticeForm(data.items);
                        }, (data) =>
                        {
                            EndRefreshing();
                        },
                        FlyConstants.BidSupplierNegotiationStatus.FromOtherSupplier);
                        break;
                    case "4":
                        BidOpenServerProxy.GetFilterSupplierNegotiationBidsByPublisher((data) =>
                        {
                            MainPage.GetNoticeForm(data.items);
                        }, (data) =>
                        {
                            EndRefreshing();
                        },
                        FlyConstants.BidSupplierNegotiationStatus.FromPublisher, startTime, endTime);
                        break;
                    // Status "5" asks for records whose source is BidNegotiation, with no keyword;
                    // any status outside "1" to "5" sends no request.
                    case "5":
                        BidOpenServerProxy.GetSupplierNegotiationBidsByPublisher((data) =>
                        {
                            MainPage.GetNoticeForm(data.items);
                        }, (data) =>
                        {
                            EndRefreshing();
                        },
                        null, startTime, endTime, BidSource.BidNegotiation, null, 0, 0);
                        break;
                    default:
                        break;
                }
            }
            else if (MainPage.Model is EPP_Bid)
            {
                // Returns true for a non-empty list. For an empty list it shows a toast naming the
                // category, clears the list and ends the refresh before returning false, and for a
                // null list it only returns false.
                Func<List<CBInfoObject>, string, bool> checkDatas = (datas, flag) =>
                {
                    if (datas != null)
                    {
                        int count = datas.Count;
                        if (count > 0)
                        {
                            return true;
                        }
                        else
                        {
                            var s = $"{flag}无数据，再次尝试切换状态";
                            MessageService.ShowToast(s);
                            MainPage.GetNoticeForm(null);
                            EndRefreshing();
                        }
                    }

                    return false;
                };

                // For bid models, "1" searches by keyword or by industry and round, "2" and "3"
                // load filled and unfilled notices, and "4" to "6" load nothing.
                switch (CurrentStatus.Value)
                {
                    case "1":
                        {
                            var filterKey = MainPage.CBEleFilterContent == null ? "" : MainPage.CBEleFilterContent.Trim();
                            if (filterKey != "")
                            {
                                BidOpenServerProxy.GetBidNoticeByPublisher((data) =>
                                {
                                    MainPage.GetNoticeForm(data.items);
                                }, (data) =>
                                {
                                    EndRefreshing();
                                }, filterKey, startTime, endTime);
                            }
                            else
                            {
                                var industry = CurrentIndustry == null ? 0 : CurrentIndustry.ClassId;  // 这里使用ClassId查询，enterprise字段
                                var bidRoundId = MainPage.CurrentBidRound == null ? "0" : MainPage.CurrentBidRound.Value;
                                BidOpenServerProxy.GetBidNoticeByPublisher((data) =>
                                {
                                    MainPage.GetNoticeForm(data.items);
                                }, (data) =>
                                {
                                    EndRefreshing();
                                }, filterKey, startTime, endTime, null, null, 0, 0, industry, bidRoundId);
                            }
                        }
                        break;
                    case "2":
                        // 所有己填报数据
                        {
                            var bidRoundId = MainPage.CurrentBidRound == null ? "0" : MainPage.CurrentBidRound.Value;
                            // Filled notices are loaded for the current round and time range, with
                            // "0" as the round when none is selected.
                            BidOpenServerProxy.GetExistsBidNoticeByPublisher((data) =>
                            {
                                // The return value is not used here, so GetNoticeForm runs with
                                // the returned items either way.
                                checkDatas(data.items, "所有己填报");
                                MainPage.GetNoticeForm(data.items);
                            }, (data) =>
                            {
                                EndRefreshing();
                            }, startTime, endTime, 0, 0, bidRoundId);
                        }
                        break;
                    case "3":
                        // 所有未填报数据
                        {
                            var bidRoundId = MainPage.CurrentBidRound == null ? "0" : MainPage.CurrentBidRound.Value;
                            BidOpenServerProxy.GetNoFillBidNoticeByPublisher((data) =>
                            {
                                checkDatas(data.items, "所有未填报");
                                MainPage.GetNoticeForm(data.items);
                            }, (data) =>
                            {
                                EndRefreshing();
                            }, startTime, endTime, bidRoundId);
                        }
                        break;
                    // Statuses "4", "5" and "6" send no request; they clear the list and stop the
                    // refresh indicator at once.
                    case "4":
                        // 己填报-待审核
                        MainPage.GetNoticeForm(null);
                        EndRefreshing();
                        break;
                    case "5":
                        // 己填报-待复核
                        MainPage.GetNoticeForm(null);
                        EndRefreshing();
                        break;
                    case "6":
                        // 己填报-退回
                        MainPage.GetNoticeForm(null);
                        EndRefreshing();
                        break;
                    default:
                        break;
                }
            }

        }

        /// <summary>
        /// Builds a query of clauses with numbered placeholders; each placeholder number is taken
        /// from parameters.Count just before its value is added, so numbers follow list order.
        /// </summary>
        void UpdateFilter()
        {
            if (SelectedBidRound == null || CurrentStatus == null || CurrentTimeType == null)
                return;

            // The builder list goes in at index 0, so its clause uses @0.
            string filter = "BuilderId IN @0 and FormStatus IN @1";
            IList<object> parameters = new List<object>();

            long builderId = 0;
            // Round values "-2" and "-3" choose the owner to filter by; any other value leaves the
            // builder id at 0.
            if (SelectedBidRound.Value == "-2")
            {
                builderId = MainPage.CBBidsUserOwner.Id;
            }
            else if (SelectedBidRound.Value == "-3")
            {
                builderId = MainPage.CBOthersOpenSelfEnterpriseOwner.Id;
            }

            // 0-全部，1-第一轮， 2-...

            var bidRound = SelectedBidRound.Value;

            IList<object> builders = new List<object>();
            builders.Add(builderId);
            parameters.Add(builders);

            // Status "1" becomes the comma-joined integers of Drafted, BackReview and BidReport,
            // status "2" only BidWinNotice, and any other status an empty string; this is passed
            // to InitDataSource separately from the parameter list.
            string ste = "";
            if (CurrentStatus.Value == "1")
            {
                ste = $"{(int)CBInfoFormStatus.Drafted},{(int)CBInfoFormStatus.BackReview},{(int)CBInfoFormStatus.BidReport}";
            }
            else if (CurrentStatus.Value == "2")
            {
                ste = $"{(int)CBInfoFormStatus.BidWinNotice}";
            }

            IList<object> roundObjects = new List<object>();
            // For a specific round, every RoundFilters entry whose Value equals the selection
            // contributes its Name, so duplicate values add several names.
            if (bidRound != "0")
            {
                filter += " and BidingId=@" + parameters.Count;
                foreach (var round in RoundFilters)
                {
                    if (round.Value == bidRound)
                        roundObjects.Add(round.Name);
                }
                parameters.Add(roundObjects);
            }

            IList<object> cenScenarios = new List<object>();

            // Accounts whose Role equals their Name take the first branch and get "CangZhou" plus
            // a group or company scenario chosen by ProcurementChangedValueForm (1 or 2; any other
            // value adds none).
            if (CentralizedProcurement.GetCurrentAccount.Role == CentralizedProcurement.GetCurrentAccount.Name)
            {
                // 选择组织机构，经理登录时
                cenScenarios.Add("CangZhou");

                // 获取是否是集团集采还是公司集采 value ,1-集团标讯，2-公司标讯
                if (App.Instance.ProcurementChangedValueForm == 1)
                {
                    cenScenarios.Add("GroupEnterpriseNotice");
                } 
                else if (App.Instance.ProcurementChangedValueForm == 2)
                {
                    cenScenarios.Add("SupplierNotice");
                }
            }
            else
            {
                // The query flags are checked in order and only the first true one adds a
                // scenario; the final else is reached only when none of the four is set.
                if (App.Instance.BiaoShuQuery == true)
                {
                    cenScenarios.Add("TogetherBiaoShu");
                }
                else if (App.Instance.BidOwnerConcernedPartOnlyQuery == true)
                {
                    cenScenarios.Add("WithoutOwner");
                }
                else if (App.Instance.BidContinuePlanQuery == true)
                {
                    cenScenarios.Add("NotEqualToNull");
                }
                else if (App.Instance.BidNormalPlanQuery == true)
                {
                    cenScenarios.Add("EqualToNull");
                }
                else
                {
                    if (App.Instance.NoticeAccountQuery == true)
                    {
                        cenScenarios.Add("MineAccount");
                    }

                    IList<object> names1 = new List<object>();
                    // Role levels 20 to 29 inclusive use the account's own id; all other levels
                    // use the configured PreBidLongPublisher.
                    if(20 <= CentralizedProcurement.GetCurrentAccount.RoleLevel && CentralizedProcurement.GetCurrentAccount.RoleLevel <=29)
                    {
                        names1.Add(CentralizedProcurement.GetCurrentAccount.Id);
                    }
                    else
                    {
                        names1.Add(App.Current.SYSConfig.PreBidLongPublisher);
                    }

                    parameters.Add(names1);
                }
            }

            // 不查询删除数据
            filter += " and BidSource NotIn @" + parameters.Count;
            parameters.Add(new List<object> { BidSource.BidDelete });

            // With no scenario the method returns before InitDataSource, so the data source keeps
            // whatever it was last given.
            if (cenScenarios.Count == 0)
            {
                //筛选条件为空时全部显示
                return;
            }

            parameters.Add(cenScenarios);

            // The keyword condition is applied only when the config switch is on and the condition
            // is not empty.
            string keyWordSearchCondition = CommonHelper.GetSqlConditionByAppConfigKeyWords();
            if (App.Current.SYSConfig.SwitchForBidKeyword && !string.IsNullOrEmpty(keyWordSearchCondition))
            {
                // Both Like comparisons share one placeholder, so a single parameter such as
                // "%abc%" is matched against either the project name or the project code.
                filter += " and (TenderProjectName Like @" + (parameters.Count ) + "  or TenderProjectCode Like @" + (parameters.Count) + ")";
                parameters.Add("%" + keyWordSearchCondition + "%");
            }

            // Time value "6" adds no time clause at all; every other value uses the start and end
            // bounds that MainPage holds under that value.
            if (CurrentTimeType.Value != "6")
            {
                filter += $" and ((PublicityStartTime > @" + parameters.Count + "  and PublicityStartTime < @" + (parameters.Count + 1) + ")";
                parameters.Add(MainPage.StartTime[CurrentTimeType.Value]);
                parameters.Add(MainPage.EndTime[CurrentTimeType.Value]);

                // 不限制时间范围的采集项目均显示
                filter += $" or (PublicityStartTime > @" + parameters.Count + "  and PublicityStartTime = @" + (parameters.Count + 1) + ")";
                // With -1 and 0 this branch matches rows whose PublicityStartTime equals 0, so
                // records without a publicity time still appear next to the dated ones; the
                // opening parenthesis is closed in the industry block below.
                parameters.Add(-1);
                parameters.Add(0);

                string dir = $"";
                // The industry, classification and owner clauses are added only when industry
                // options exist.
                if (IndustryFilters.Count > 0)
                {
                    // A value other than "-1" adds an industry match and then the classification
                    // match.
                    if (SelectedIndustry.Value != "-1")
                    {

                        filter += " and Industry LIKE @" + parameters.Count;
                        // The value is wrapped in dashes, so "12" matches "-12-" in a
                        // dash-separated list but not "-112-".
                        parameters.Add("%-" + SelectedIndustry.Value + "-%");

                        // The ")" closes the time group; for the "-3" owner the pattern holds "在投"
                        // when the element filter reads "公告类型: 进行中" and "停投" otherwise, and for
                        // other owners it is only "%%".
                        filter += $") and ClassficationName Like @" + parameters.Count;
                        if (MainPage.CBOthersOpenSelfEnterpriseOwner.Id == builderId)
                        {
                            if (MainPage.CBEleFilter == "公告类型: 进行中")
                            {
                                parameters.Add("%" + dir + "在投%");
                            }
                            else
                            {
                                parameters.Add("%" + dir + "停投%");
                            }
                        }
                        else
                        {
                            parameters.Add("%" + dir + "%");
                        }
                    }
                    else
                    {
                        // For the "-1" industry value only the time group is closed, and the
                        // classification clause is added just for the "-3" owner, with a pattern
                        // that begins with "[" instead of "%".
                        filter += ") ";
                        if (MainPage.CBOthersOpenSelfEnterpriseOwner.Id == builderId)
                        {
                            if (MainPage.CBEleFilter == "公告类型: 进行中")
                            {
                                filter += $"and ClassficationName Like @" + parameters.Count;
                                parameters.Add("[" + dir + "在投%");
                            }
                            else
                            {
                                filter += $"and ClassficationName Like @" + parameters.Count;
                                parameters.Add("[" + dir + "停投%");
                            }
                        }
                    }

                    // For the "-3" owner, records whose enterprise owner is the configured
                    // external service owner are excluded.
                    if (MainPage.CBOthersOpenSelfEnterpriseOwner.Id == builderId)
                    {
                        filter += $" and Enterprise.OwnerId Not In @" + parameters.Count;
                        parameters.Add(new List<decimal> { App.Current.SYSConfig.ExternalServiceOwner });
                    }
                }
            }


            // Applies status, parameters and filter to the shared data source, sorted descending;
            // its callback stops the pull-to-refresh animation.
            NewCBInfoDataSource.Instance.InitDataSource(ste, parameters, filter, (items => PullToRefresh.CompletedRefresh()), SortOrder.Descending);
        }
        /// <summary>
        /// Runs only when the text actually changed to a non-empty value; clearing the box starts
        /// no search.
        /// </summary>
        private void OnCBEleFilterContentChanged(object sender, TextChangedEventArgs e)
        {
            if (e.OldTextValue == e.NewTextValue)
                return;
            if ((e.NewTextValue == null) || (e.NewTextValue == ""))
                return;

            QuataNo.Views.ToDoNotice objView = new QuataNo.Views.ToDoNotice();
            // The search uses the main page's SearchEntry text rather than the event's text, and
            // MainPage must be a BS_BidOpen_CB_AllStatus_MainPage or the as cast gives null.
            objView.CbInfoSearchClick((MainPage as QuataNo.Views.BS_BidOpen_CB_AllStatus_MainPage).SearchEntry.Text);
        }

        /// <summary>
        /// The indicator is switched on before the request, and the server callbacks switch it off
        /// again when they finish.
        /// </summary>
        void PullToRefresh_RefreshInvoked(object sender, EventArgs e)
        {
            StartRefreshing();

            UpdateModel();
        }

        #region 刷新管理
        /// <summary>
        /// Sets the flag only if it is not already set, so repeated calls have no further effect.
        /// </summary>
        public void StartRefreshing()
        {
            if (!PullToRefresh.IsRefreshing)
            {
                PullToRefresh.IsRefreshing = true;
            }
        }

        /// <summary>
        /// Clears the flag only if it is set, so the several callbacks that call this can each run
        /// it without side effects.
        /// </summary>
        public void EndRefreshing()
        {
            if (PullToRefresh.IsRefreshing)
            {
                PullToRefresh.IsRefreshing = false;
            }
        }
        #endregion
    }
}
