// Stand-in for Mono.Android's Android.Graphics.Drawables: drawables keep their settings (colour, bounds,
// alpha, tint); ResourceDrawable is what a drawable resource id gives here (it remembers the resource name).
using System;
using Android.Content.Res;
using Android.Hosting;
using Android.Runtime;

namespace Android.Graphics.Drawables
{
    public abstract class Drawable : Java.Lang.Object
    {
        protected Drawable() { }
        protected Drawable(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public Rect Bounds { get; set; } = new Rect();
        public virtual int IntrinsicWidth => -1;
        public virtual int IntrinsicHeight => -1;
        public int Alpha { get; set; } = 255;
        public virtual int Opacity => -3;
        public ColorStateList TintList { get; private set; }
        public ColorFilter ColorFilter { get; private set; }
        public int Level { get; private set; }
        public bool IsVisible { get; private set; } = true;
        public virtual void SetAlpha(int alpha) => Alpha = alpha;
        public virtual void SetColorFilter(ColorFilter colorFilter) => ColorFilter = colorFilter;
        public void SetColorFilter(Color color, PorterDuff.Mode mode) => ColorFilter = new PorterDuffColorFilter(color, mode);
        public virtual void SetTint(int tintColor) => TintList = ColorStateList.ValueOf(new Color(tintColor));
        /// <summary>
        /// Draws nothing for any drawable in this stub, where on Android each kind paints itself
        /// onto the canvas.
        /// </summary>
        public virtual void Draw(Canvas canvas) { }
        public Drawable Current => this;
        public virtual Drawable Mutate() => this;

        public interface Callback : IJavaObject, IDisposable { }
    }

    /// <summary>A drawable resource (or image URI) as loaded here: its name is kept so the screen can show it.</summary>
    public class ResourceDrawable : Drawable
    {
        public ResourceDrawable(int resourceId, string name)
        {
            ResourceId = resourceId;
            Name = name ?? (resourceId != 0 ? AndroidHost.ResourceName(resourceId).name : null);
        }
        public int ResourceId { get; }
        public string Name { get; }
        public override int IntrinsicWidth => 48;
        public override int IntrinsicHeight => 48;
        public override string ToString() => "drawable:" + Name;
    }

    public class ColorDrawable : Drawable
    {
        public ColorDrawable() { }
        public ColorDrawable(Color color) { Color = color; }
        public Color Color { get; set; }
        public void SetColor(int color) => Color = new Color(color);
    }

    public class BitmapDrawable : Drawable
    {
        public BitmapDrawable(Resources res, Bitmap bitmap) { Bitmap = bitmap; }
        public Bitmap Bitmap { get; }
        public override int IntrinsicWidth => Bitmap?.Width ?? -1;
        public override int IntrinsicHeight => Bitmap?.Height ?? -1;
    }

    public enum ShapeType { Rectangle = 0, Oval = 1 }

    public class GradientDrawable : Drawable
    {
        public GradientDrawable() { }
        public GradientDrawable(Orientation orientation, int[] colors) { GradientOrientation = orientation; Colors = colors; }

        public Orientation GradientOrientation { get; set; }
        public int[] Colors { get; set; }
        public ColorStateList Color { get; private set; }
        public float CornerRadius { get; set; }
        public float[] CornerRadii { get; private set; }
        public ShapeType Shape { get; private set; }
        public int StrokeWidth { get; private set; }
        public void SetColor(int argb) => Color = ColorStateList.ValueOf(new Color(argb));
        public void SetColor(ColorStateList colorStateList) => Color = colorStateList;
        public void SetColors(int[] colors) => Colors = colors;
        public void SetCornerRadius(float radius) => CornerRadius = radius;
        public void SetCornerRadii(float[] radii) => CornerRadii = radii;
        public void SetShape(ShapeType shape) => Shape = shape;
        /// <summary>
        /// Only the width is kept here and the stroke colour and dashes are dropped, where Android
        /// draws the stroke with them.
        /// </summary>
        public void SetStroke(int width, Color color) => StrokeWidth = width;
        public void SetStroke(int width, ColorStateList colorStateList) => StrokeWidth = width;
        public void SetStroke(int width, Color color, float dashWidth, float dashGap) => StrokeWidth = width;

        public enum Orientation { TopBottom = 0, BottomTop = 4, LeftRight = 6 }
    }

    public class RotateDrawable : Drawable
    {
        public Drawable Drawable { get; set; }
    }

    public class LayerDrawable : Drawable
    {
        public LayerDrawable(Drawable[] layers) { Layers = layers; }
        public Drawable[] Layers { get; }
        public Drawable GetDrawable(int index) => Layers[index];
        /// <summary>
        /// Always null in this stub, where Android returns the layer whose id matches.
        /// </summary>
        public Drawable FindDrawableByLayerId(int id) => null;
    }
}
