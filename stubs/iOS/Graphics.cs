/*
 * Stand-in for the iOS host: MonoTouch.CoreGraphics and MonoTouch.CoreAnimation.
 * Colours and layers only keep their values; nothing is drawn.
 */
namespace MonoTouch.CoreGraphics
{
	public class CGColor
	{
		public CGColor(float red, float green, float blue, float alpha)
		{
			Components = new float[] { red, green, blue, alpha };
		}
		public float[] Components { get; private set; }
		public float Alpha { get { return Components[3]; } }
	}
}

namespace MonoTouch.CoreAnimation
{
	using MonoTouch.CoreGraphics;

	public class CALayer
	{
		public float CornerRadius { get; set; }
		public float BorderWidth { get; set; }
		public CGColor BorderColor { get; set; }
		public CGColor ShadowColor { get; set; }
		public float ShadowOpacity { get; set; }
		public float ShadowRadius { get; set; }
		public System.Drawing.SizeF ShadowOffset { get; set; }
		public CGColor BackgroundColor { get; set; }
		public bool MasksToBounds { get; set; }
		public float Opacity { get; set; }
	}
}
