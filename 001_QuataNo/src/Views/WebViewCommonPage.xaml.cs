/*
 * Shows web content in a WebView in one of four modes, picked by the constructor: a document
 * viewer URL with a cookie, a raw HTML string with a numbered title, a bid announcement whose
 * button passes the model back through a callback, and an identity-check flow. Each constructor
 * sets the view's source, its margin and a BindingContext carrying the title. A popup opens each
 * time the page appears and closes when navigation completes. The Navigating handler watches URLs:
 * a payment-result marker changes what the back button does, and redirects to the verification
 * host are parsed with GetQueryString to record the result on the server and locally and to send a
 * user message.
 */
using QuataNo.CommonUtils;
using QuataNo.Models;
using QuataNo.Models.BidOpenModel;
using QuataNo.Models.HttpModel;
using QuataNo.Models.Model;
using QuataNo.Services;
using Newtonsoft.Json;
using System;
using System.IO;
using System.Net;
using System.Text;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuataNo.Views
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class WebViewCommonPage : ContentPage
	{
		private readonly BidOpenService service = new BidOpenService();
		private readonly GuaranteeApplyDTO _applyDto = new GuaranteeApplyDTO();
		private System.Action<bool> _action;
		private KBView.SendCallBackEventHandler _sendCallBackEvent;

		private string _appuserkey;
		private BidOpenModel _input;
		private bool isPay = false;
		private Syncfusion.XForms.Buttons.SfButton btn;
		public WebViewCommonPage(BidOpenAPIDTO bidOpenDto)
		{
			InitializeComponent();
			bidOpenDto.Title = "签到凭证";
			this.BindingContext = bidOpenDto;
			HtmlWebViewSource htmlSource = new HtmlWebViewSource();

			var cookies = new System.Net.CookieContainer();
			// SignPZ is appended directly after "/App/api" as the viewer's file parameter, so it
			// has to begin with '/'. TrimEnd stops a double slash after the base address.
			Uri uri = new Uri((ConstValue.REQUESTURLGGZY.TrimEnd('/')) + "/Content/web/viewer.html?file=/App/api" + bidOpenDto.SignPZ, UriKind.RelativeOrAbsolute);
			// The cookie is scoped to the URI's host and root path, expires one day after it is
			// created, and is attached before the source is set.
			var cookie = new Cookie
			{
				Name = "XamarinCookie",
				Expires = DateTime.Now.AddDays(1),
				Value = "My cookie",
				Domain = uri.Host,
				Path = "/"
			};
			cookies.Add(uri, cookie);
			webView.Cookies = cookies;
			webView.Source = new UrlWebViewSource { Url = uri.ToString() };

			webView.Margin = new Thickness(0, 0, 0, 0);
		}

		public WebViewCommonPage(string html, int type)
		{
			InitializeComponent();


			HtmlWebViewSource htmlSource = new HtmlWebViewSource();
			htmlSource.Html = html ?? ("");
			webView.Source = htmlSource;
			webView.HorizontalOptions = LayoutOptions.Fill;
			webView.VerticalOptions = LayoutOptions.StartAndExpand;
			var title = string.Empty;
			// Types 4 and 5 share a title, and any other value leaves the title empty.
			switch (type)
			{
				case 1:
					title = "服务协议";
					break;
				case 2:
					title = "隐私政策";
					break;
				case 3:
					title = "用户帮助";
					break;
				case 4:
					title = "福莱易通";
					break;
				case 5:
					title = "福莱易通";
					break;
			};
			this.BindingContext = new WebViewModel
			{
				Title = title
			};
			webView.Margin = new Thickness(0, 0, 0, 0);
		}

		public WebViewCommonPage(string url, BidOpenModel input, KBView.SendCallBackEventHandler sendCallBack)
		{
			InitializeComponent();
			_input = input;
			// The callback is kept until KB_Clicked, which hands _input back to it.
			_sendCallBackEvent = sendCallBack;
			Uri uri = new Uri(url);

			webView.HorizontalOptions = LayoutOptions.Fill;
			webView.VerticalOptions = LayoutOptions.StartAndExpand;
			webView.Source = new UrlWebViewSource { Url = uri.ToString() };
			this.BindingContext = new WebViewModel
			{
				Title = "招标公告",
				IsBidOpen = true
			};
			webView.Margin = new Thickness(0, 0, 0, 0);
		}

		/// <summary>
		/// 初始化实名认证
		/// </summary>
		public WebViewCommonPage(string url, string appUserKey, System.Action<bool> action = null)
		{
			InitializeComponent();
			_appuserkey = appUserKey;
			_action = action != null ? action : null;
			RZApiResult resultdata = new RZApiResult();
			// Only this exact address is replaced by the one GetRZURL returns. Any other URL is
			// loaded as given.
			if (url == "http://brain.baidu.com/solution/faceprint/plan/h5demourl")
			{
				url = service.GetRZURL(url).result;
			}
			Uri uri = new Uri(url);
			this.BindingContext = new WebViewModel
			{
				Title = "",
				IsBidOpen = false
			};
			webView.Source = new UrlWebViewSource { Url = uri.ToString() };
			webView.Margin = new Thickness(0, 0, 0, 0);
		}
		protected override void OnAppearing()
		{
			base.OnAppearing();

			// btn is set only in KB_Clicked. Re-enabling it here lets the button that was disabled
			// before the callback be used again on return.
			if (btn != null)
				btn.IsEnabled = true;
			// The popup stays open until webviewNavigated closes it after the load finishes.
			popupLayout.IsOpen = true;
		}
		private async void OnBackButtonClicked(object sender, EventArgs e)
		{
			if (webView.CanGoBack)
			{
				// Once a payment-result URL has been seen, back leaves the page even when web
				// history exists.
				if (isPay)
				{
					await Navigation.PopAsync();
				}
				else
				{
					webView.GoBack();
				}
			}
			else
			{
				await Navigation.PopAsync();
			}
		}

		private void OnForwardButtonClicked(object sender, EventArgs e)
		{
			if (webView.CanGoForward)
			{
				webView.GoForward();
			}
		}

		private void webviewNavigating(object sender, WebNavigatingEventArgs e)
		{
			try
			{
				var nowUrl = e.Url;
				// This check comes first and returns, so a URL with the marker is never treated as
				// a verification result.
				if (nowUrl.Contains("isWxPayResult"))
				{
					isPay = true;
					return;
				}
				if (IsBaiduHost(nowUrl))
				{
					// For this exact address, a fresh main page is inserted beneath this one and
					// this page is popped, which leaves the main page on top.
					if (nowUrl == "https://ai.baidu.com/solution/faceprint")
					{
						Navigation.InsertPageBefore(new NewApp.NewMainPage(), this);
						Navigation.PopAsync();
						return;
					}
					var querystrings = GetQueryString(new Uri(nowUrl).Query);
					// The indexer returns null when there is no code key, so neither branch runs
					// and no message is sent.
					string code = querystrings["code"];
					BidOpenService service = new BidOpenService();
					if (code == "200")
					{
						LoginAuthModel model = new LoginAuthModel
						{
							AppUserKey = _appuserkey,
							IsAuthType = "1",
							IsAuth = "1",
							IsAuthTime = DateTime.Now
						};
						// The server call's Result gates the local update and the callback. The
						// success message below is sent whether or not the server update
						// succeeded.
						var result = new LoginHttpService().LoginAuthPostApi(model);
						if (result.Result)
						{
							var optResult = new LoginService().LoginAuth(model);
							DependencyService.Get<IToast>().LongAlert("实名认证" + optResult.ResultMessage);

							_action?.Invoke(result.Result);
						}
						else
						{
							DependencyService.Get<IToast>().LongAlert("服务器更新失败");
						}
						service.SendUserMessageNoAsync(new MessageInput { UserGuid = _appuserkey, Text = "实名认证成功", MessageTitle = "实名认证结果", MessageType = (int)MessageType.实名认证结果 }); ;
					}
					else if (code == "999999")
					{
						service.SendUserMessageNoAsync(new MessageInput { UserGuid = _appuserkey, Text = "实名认证失败", MessageTitle = "实名认证结果", MessageType = (int)MessageType.实名认证结果 }); ;
					}
				}
			}
			catch (Exception ex)
			{

				// Any exception, such as a malformed URI or a failed call, ends in a toast instead
				// of leaving the event handler.
				DependencyService.Get<IToast>().LongAlert("加载失败:" + ex.Message);
			}
		}

		/// <summary>
		/// 获取网页源文件
		/// </summary>
		/// <param name="url">网址</param>
		/// <param name="charset">编码格式</param>
		/// <returns></returns>
		public static string GetHtmlSource(string url, Encoding charset)
		{
			string html = string.Empty;

			try
			{
				// The request is synchronous, so the caller is blocked until the whole body has
				// been read.
				using (Stream stream = ((HttpWebResponse)((HttpWebRequest)WebRequest.Create(url)).GetResponse()).GetResponseStream())
				{
					using (StreamReader streamReader = new StreamReader(stream, charset))
					{
						html = streamReader.ReadToEnd();
					}
				}
			}
			catch (WebException ex)
			{
				// For HTTP error statuses, the error response body is returned as the page source.
				// It is read with the reader's default encoding, not charset.
				using (StreamReader streamReader = new StreamReader(ex.Response.GetResponseStream()))
				{
					html = streamReader.ReadToEnd();
				}
			}
			catch (Exception ex)
			{
				// Other failures return the exception message in place of HTML.
				html = ex.Message;
			}

			return html;
		}

		private void webviewNavigated(object sender, WebNavigatedEventArgs e)
		{
			popupLayout.IsOpen = false;
		}

		/// <summary>
		/// Relative and non-http(s) URLs are rejected. The suffix includes its leading dot, so the
		/// bare domain without a subdomain does not match.
		/// </summary>
		private static bool IsBaiduHost(string url)
		{
			Uri target;
			if (!Uri.TryCreate(url, UriKind.Absolute, out target))
				return false;
			if (target.Scheme != Uri.UriSchemeHttp && target.Scheme != Uri.UriSchemeHttps)
				return false;
			return target.Host.EndsWith(".baidu.com", StringComparison.OrdinalIgnoreCase);
		}


		public static System.Collections.Specialized.NameValueCollection GetQueryString(string queryString)
		{
			// A null encoding makes MyUrlDeCode guess the encoding separately for each key and
			// value.
			return GetQueryString(queryString, null, true);
		}

		public static System.Collections.Specialized.NameValueCollection GetQueryString(string queryString, Encoding encoding, bool isEncoded)
		{

			// Every '?' is removed, including one inside a value, and not only the leading one.
			queryString = queryString.Replace("?", "");
			System.Collections.Specialized.NameValueCollection result =
				new System.Collections.Specialized.NameValueCollection(
					StringComparer.OrdinalIgnoreCase);

			if (!string.IsNullOrEmpty(queryString))
			{
				int count = queryString.Length;

				// Each pass reads one '&'-separated pair. For "code=200&m=ok": '=' at 4 and '&' at
				// 8 give key Substring(0,4)="code" and value Substring(5,3)="200". Then i++ starts
				// the next pair at 9.
				for (int i = 0; i < count; i++)
				{
					int startIndex = i;
					int index = -1;

					while (i < count)
					{
						char ch = queryString[i];

						if (ch == '=')
						{
							// Only the first '=' splits the pair, so "a=b=c" gives key "a" and
							// value "b=c".
							if (index < 0)
							{
								index = i;
							}
						}
						else if (ch == '&')
						{
							break;
						}

						i++;
					}

					string key = null;
					string value = null;

					if (index >= 0)
					{
						key = queryString.Substring(startIndex, index - startIndex);
						value = queryString.Substring(index + 1, i - index - 1);
					}
					else
					{
						// A pair with no '=' is stored as a key with a null value.
						key = queryString.Substring(startIndex, i - startIndex);
					}

					if (isEncoded)
					{
						result[MyUrlDeCode(key, encoding)] = value == null ? null : MyUrlDeCode(value, encoding);
					}
					else
					{
						result[key] = value;
					}

					if (i == count - 1 && queryString[i] == '&')
					{
						result[key] = string.Empty;
					}
				}
			}

			return result;
		}

		public static string MyUrlDeCode(string str, Encoding encoding)
		{
			// Without an encoding, the text is decoded as UTF-8 and re-encoded. If the upper-cased
			// forms match, UTF-8 is used, otherwise GB2312. For "abc", both sides give "ABC", so
			// UTF-8 is chosen.
			if (encoding == null)
			{
				Encoding utf8 = System.Text.Encoding.UTF8;
				//首先用utf-8进行解码
				string code = System.Web.HttpUtility.UrlDecode(str.ToUpper(), utf8);
				//将已经解码的字符再次进行编码.
				string encode = System.Web.HttpUtility.UrlEncode(code, utf8).ToUpper();
				if (str.ToUpper() == encode)
					encoding = System.Text.Encoding.UTF8;
				else
					encoding = System.Text.Encoding.GetEncoding("gb2312");
			}
			// The original string is decoded, not the upper-cased one, so letter case is kept.
			return System.Web.HttpUtility.UrlDecode(str, encoding);
		}

		private void KB_Clicked(object sender, EventArgs e)
		{
			// The button stays disabled until OnAppearing re-enables it, which blocks repeat
			// callbacks in the meantime.
			btn = sender as Syncfusion.XForms.Buttons.SfButton;
			btn.IsEnabled = false;

			_sendCallBackEvent?.Invoke(_input);
		}
	}
}
