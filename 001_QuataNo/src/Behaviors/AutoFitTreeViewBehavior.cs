/*
 * Switches the attached tree view to dynamic node sizing as soon as the behavior attaches, so each
 * node's height follows its content.
 */
using Syncfusion.XForms.TreeView;
using Xamarin.Forms;

namespace QuataNo.Behaviors
{
    /// <summary>
    /// 树的每个节点按内容自动调整高度。
    /// </summary>
    public class AutoFitTreeViewBehavior : Behavior<SfTreeView>
    {
        protected override void OnAttachedTo(SfTreeView bindable)
        {
            base.OnAttachedTo(bindable);
            bindable.NodeSizeMode = NodeSizeMode.Dynamic;
        }
    }
}
