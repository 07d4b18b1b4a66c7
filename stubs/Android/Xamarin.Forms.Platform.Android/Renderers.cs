// Stand-in for Xamarin.Forms.Platform.Android's renderer bases and ExportRendererAttribute: a
// renderer pairs a Forms view with the native view it creates (nothing draws natively here).
using System;
using System.ComponentModel;
using Android.Content;
using Xamarin.Forms.Platform.Android;

namespace Xamarin.Forms
{
    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
    public sealed class ExportRendererAttribute : HandlerAttribute
    {
        public ExportRendererAttribute(Type handler, Type target) : base(handler, target)
        {
        }
    }
}

namespace Xamarin.Forms.Platform.Android
{
    public class ElementChangedEventArgs<TElement> : EventArgs where TElement : Element
    {
        public ElementChangedEventArgs(TElement oldElement, TElement newElement)
        {
            OldElement = oldElement;
            NewElement = newElement;
        }

        public TElement OldElement { get; }
        public TElement NewElement { get; }
    }

    /// <summary>
    /// This base is a plain object that only keeps Element and Control, unlike Forms, where the
    /// view renderer is itself an Android view group that holds Control and lays it out.
    /// </summary>
    public abstract class ViewRenderer<TView, TNativeView> where TView : View where TNativeView : global::Android.Views.View
    {
        protected ViewRenderer(Context context)
        {
            Context = context;
        }

        protected Context Context { get; }
        public TView Element { get; private set; }
        public TNativeView Control { get; private set; }

        public void SetElement(TView element)
        {
            var old = Element;
            if (old != null)
            {
                old.PropertyChanged -= OnElementPropertyChanged;
            }
            Element = element;
            OnElementChanged(new ElementChangedEventArgs<TView>(old, element));
            if (element != null)
            {
                element.PropertyChanged += OnElementPropertyChanged;
            }
        }

        protected virtual void OnElementChanged(ElementChangedEventArgs<TView> e)
        {
            if (e.NewElement != null && Control == null)
            {
                SetNativeControl(CreateNativeControl());
            }
        }

        protected virtual void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
        }

        protected virtual TNativeView CreateNativeControl() => (TNativeView)Activator.CreateInstance(typeof(TNativeView), Context);

        protected void SetNativeControl(TNativeView control) => Control = control;
    }

    public class EntryRenderer : ViewRenderer<Entry, global::Android.Widget.EditText>
    {
        public EntryRenderer(Context context) : base(context)
        {
        }
    }

    public class EditorRenderer : ViewRenderer<Editor, global::Android.Widget.EditText>
    {
        public EditorRenderer(Context context) : base(context)
        {
        }
    }

    public class ButtonRenderer : ViewRenderer<Button, global::Android.Widget.Button>
    {
        public ButtonRenderer(Context context) : base(context)
        {
        }
    }

    public class LabelRenderer : ViewRenderer<Label, global::Android.Widget.TextView>
    {
        public LabelRenderer(Context context) : base(context)
        {
        }
    }

    public class WebViewRenderer : ViewRenderer<WebView, global::Android.Webkit.WebView>
    {
        public WebViewRenderer(Context context) : base(context)
        {
        }

        [Obsolete("Use WebViewRenderer(Context)")]
        public WebViewRenderer() : base(global::Android.App.Application.Context)
        {
        }

        /// <summary>The native web view gets its client from GetWebViewClient when it is made.</summary>
        protected override global::Android.Webkit.WebView CreateNativeControl()
        {
            var webView = base.CreateNativeControl();
            webView.SetWebViewClient(GetWebViewClient());
            return webView;
        }

        protected virtual FormsWebViewClient GetWebViewClient() => new FormsWebViewClient(this);
    }

    public class FormsWebViewClient : global::Android.Webkit.WebViewClient
    {
        /// <summary>
        /// The renderer is dropped and nothing is overridden here, so page loads raise no
        /// Navigating or Navigated events on the Forms WebView, unlike Forms' client, which raises
        /// them through the renderer.
        /// </summary>
        public FormsWebViewClient(WebViewRenderer renderer)
        {
        }
    }
}
