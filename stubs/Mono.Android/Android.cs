// Stand-in for the Android framework classes that the binding names, as managed peers of the
// tiny Java classes in stubs/java/android.
using System;
using Android.Runtime;
using Java.Interop;

namespace Android.Content {
	[Register ("android/content/Context", DoNotGenerateAcw = true)]
	public abstract class Context : Java.Lang.Object {
		protected Context (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}

namespace Android.App {
	[Register ("android/app/Activity", DoNotGenerateAcw = true)]
	public class Activity : Android.Content.Context {
		static readonly JniPeerMembers _members = new XAPeerMembers ("android/app/Activity", typeof (Activity));

		protected Activity (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[Register (".ctor", "()V", "")]
		public unsafe Activity () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			SetHandle (_members.InstanceMethods.StartCreateInstance ("()V", GetType (), null).Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		public override JniPeerMembers JniPeerMembers => _members;
	}
}

namespace Android.Views {
	[Register ("android/view/View", DoNotGenerateAcw = true)]
	public class View : Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("android/view/View", typeof (View));

		protected View (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// This constructor is protected here, so a plain View cannot be created from C# with a
		/// Context. In Mono.Android, View(Context) is public.
		/// </summary>
		protected unsafe View (Android.Content.Context context) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (context.Handle);
			SetHandle (_members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;)V", GetType (), __args).Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;)V", this, __args);
			GC.KeepAlive (context);
		}

		public override JniPeerMembers JniPeerMembers => _members;

		public unsafe int Width => _members.InstanceMethods.InvokeVirtualInt32Method ("getWidth.()I", this, null);

		public unsafe int Height => _members.InstanceMethods.InvokeVirtualInt32Method ("getHeight.()I", this, null);
	}
}

namespace Android.Widget {
	[Register ("android/widget/TextView", DoNotGenerateAcw = true)]
	public class TextView : Android.Views.View {
		protected TextView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[Register (".ctor", "(Landroid/content/Context;)V", "")]
		public TextView (Android.Content.Context context) : base (context) {}
	}

	[Register ("android/widget/ImageView", DoNotGenerateAcw = true)]
	public class ImageView : Android.Views.View {
		protected ImageView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[Register (".ctor", "(Landroid/content/Context;)V", "")]
		public ImageView (Android.Content.Context context) : base (context) {}
	}
}
