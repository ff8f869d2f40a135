// Stand-in for the Android framework (Xamarin.Android's Mono.Android): plain, in-process, no real Java VM.
using System;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;

namespace Android.Widget
{
	public class LinearLayout : ViewGroup
	{
		public new class LayoutParams : MarginLayoutParams
		{
			public LayoutParams (int width, int height) : base (width, height)
			{
			}

			public LayoutParams (int width, int height, float weight) : base (width, height)
			{
				Weight = weight;
			}

			public LayoutParams (ViewGroup.LayoutParams source) : base (source)
			{
			}

			public LayoutParams (Context c, IAttributeSet attrs) : base (c, attrs)
			{
				Weight = attrs.GetAttributeFloatValue (XmlAttributeSet.AndroidNs, "layout_weight", 0f);
			}

			public float Weight { get; set; }

			public GravityFlags Gravity { get; set; } = (GravityFlags) (-1);
		}

		public LinearLayout (Context context) : base (context)
		{
		}

		public LinearLayout (Context context, IAttributeSet attrs) : this (context, attrs, 0)
		{
		}

		public LinearLayout (Context context, IAttributeSet attrs, int defStyleAttr) : base (context, attrs, defStyleAttr)
		{
			var o = (attrs as XmlAttributeSet)?.Get ("orientation");
			if (o != null)
				Orientation = o == "vertical" ? Orientation.Vertical : Orientation.Horizontal;
		}

		protected LinearLayout (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		public virtual Orientation Orientation { get; set; } = Orientation.Horizontal;

		public GravityFlags Gravity { get; private set; } = GravityFlags.Start | GravityFlags.Top;

		/// <summary>
		/// Stored as given; Android adds Start when no horizontal gravity is set and Top when no
		/// vertical one is, so CenterVertical reads back with Start.
		/// </summary>
		public void SetGravity (GravityFlags gravity) => Gravity = gravity;

		public override ViewGroup.LayoutParams GenerateLayoutParams (IAttributeSet attrs) => new LayoutParams (Context, attrs);

		protected override ViewGroup.LayoutParams GenerateDefaultLayoutParams () => new LayoutParams (ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent);

		/// <summary>
		/// Empty, so no child is positioned.
		/// </summary>
		protected override void OnLayout (bool changed, int l, int t, int r, int b)
		{
		}
	}
}
