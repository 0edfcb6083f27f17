/*
 * Models a view whose background is a stack of layers, each a colour or an image with a blending
 * mode, plus a drag event argument type that carries a payload. LayerView pushes its binding
 * context to every layer so image sources can be bound.
 */
using System;
using System.Collections.Generic;
using Xamarin.Forms;

namespace Elmedex.ConEx.Services.Views
{
    public class DragEventArgs : EventArgs
    {
        public object Payload
        {
            get;
            private set;
        }

        DragEventArgs(object payload)
        {
            Payload = payload;
        }

        /// <summary>
        /// The only way to create these args, since the constructor is private; the payload may be
        /// any object, including null.
        /// </summary>
        public static DragEventArgs WithPayload(object payload)
        {
            return new DragEventArgs(payload);
        }
    }

    public class LayerView : View
    {
        public Layers Layers { get; set; }

        /// <summary>
        /// Layers are not children and would not inherit the context otherwise. A null Layers list
        /// is skipped, and layers added later wait for the next context change.
        /// </summary>
        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();

            if (Layers == null)
            {
                return;
            }

            foreach (Layer layer in Layers)
            {
                layer.BindingContext = BindingContext;
            }
        }
    }

    public class Layers : List<Layer>
    {
    }

    /// <summary>
    /// Derives from BindableObject so subclasses can declare bound properties; only
    /// ImageLayer.Source is bindable, the rest are plain.
    /// </summary>
    public abstract class Layer : BindableObject
    {
        public BlendingMode BlendingMode { get; set; }
    }

    public class ColorLayer : Layer
    {
        public Color Color { get; set; }
    }

    public class ImageLayer : Layer
    {
        public static readonly BindableProperty SourceProperty =
            BindableProperty.Create(nameof(Source), typeof(ImageSource), typeof(ImageLayer));

        public ImageSource Source
        {
            get { return (ImageSource)GetValue(SourceProperty); }
            set { SetValue(SourceProperty, value); }
        }

        public bool ScaleToFill { get; set; }
    }
}
