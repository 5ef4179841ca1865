/*
 * Wraps a Java holder object with six fields that reference the views of an ad layout: four
 * TextViews and two ImageViews. Each field is exposed as a read-write property. Every getter reads
 * the Java field through JNI and returns a view wrapper, and every setter writes the view's handle
 * into the field. The only constructor wraps an existing Java object, so instances come from Java
 * rather than from managed code.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Mopub.Nativeads
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.mopub.nativeads']/class[@name='PangleAdNativeViewHolder']"
	[global::Android.Runtime.Register ("com/mopub/nativeads/PangleAdNativeViewHolder", DoNotGenerateAcw=true)]
	public class PangleAdNativeViewHolder : global::Java.Lang.Object {
		/// <summary>
		/// Wraps an existing Java holder. The transfer value decides whether this peer owns the
		/// reference it is given.
		/// </summary>
		protected PangleAdNativeViewHolder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Field lookups in every property resolve against this table. Each key is "field name.JNI
		/// type", for example "mTitleView.Landroid/widget/TextView;", and a key that doesn't match
		/// the Java field fails when it is looked up.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/mopub/nativeads/PangleAdNativeViewHolder", typeof (PangleAdNativeViewHolder));

		// Metadata.xml XPath field reference: path="/api/package[@name='com.mopub.nativeads']/class[@name='PangleAdNativeViewHolder']/field[@name='mAdvertiserNameView']"
		[Register ("mAdvertiserNameView")]
		public global::Android.Widget.TextView? MAdvertiserNameView {
			// GetObjectValue returns a new local reference. TransferLocalRef hands that reference
			// to the wrapper GetObject returns, so reading the field leaves no local reference
			// behind.
			get {
				return global::Java.Lang.Object.GetObject<global::Android.Widget.TextView> (_members.InstanceFields.GetObjectValue ("mAdvertiserNameView.Landroid/widget/TextView;", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				// The setter makes a temporary local reference for the new view and stores it in
				// the field. The finally block deletes only the temporary reference; the Java
				// field keeps its own reference. A null value becomes IntPtr.Zero and clears the
				// field.
				IntPtr native_value = global::Android.Runtime.JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("mAdvertiserNameView.Landroid/widget/TextView;", this, new JniObjectReference (native_value));
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.mopub.nativeads']/class[@name='PangleAdNativeViewHolder']/field[@name='mCallToActionView']"
		[Register ("mCallToActionView")]
		public global::Android.Widget.TextView? MCallToActionView {
			get {
				// Same read pattern as MAdvertiserNameView: the field key must name a TextView,
				// because the result is wrapped as one.
				return global::Java.Lang.Object.GetObject<global::Android.Widget.TextView> (_members.InstanceFields.GetObjectValue ("mCallToActionView.Landroid/widget/TextView;", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				IntPtr native_value = global::Android.Runtime.JNIEnv.ToLocalJniHandle (value);
				try {
					// Stores the call-to-action view into the Java field. The local reference made
					// just above is released in the finally block below.
					_members.InstanceFields.SetValue ("mCallToActionView.Landroid/widget/TextView;", this, new JniObjectReference (native_value));
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.mopub.nativeads']/class[@name='PangleAdNativeViewHolder']/field[@name='mDescription']"
		[Register ("mDescription")]
		public global::Android.Widget.TextView? MDescription {
			get {
				// Reads the description TextView field. A field that was never set comes back as
				// null.
				return global::Java.Lang.Object.GetObject<global::Android.Widget.TextView> (_members.InstanceFields.GetObjectValue ("mDescription.Landroid/widget/TextView;", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				IntPtr native_value = global::Android.Runtime.JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("mDescription.Landroid/widget/TextView;", this, new JniObjectReference (native_value));
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.mopub.nativeads']/class[@name='PangleAdNativeViewHolder']/field[@name='mIcon']"
		[Register ("mIcon")]
		public global::Android.Widget.ImageView? MIcon {
			get {
				// The JNI type in this key is android/widget/ImageView, unlike the TextView fields
				// above, so the result is wrapped as an ImageView.
				return global::Java.Lang.Object.GetObject<global::Android.Widget.ImageView> (_members.InstanceFields.GetObjectValue ("mIcon.Landroid/widget/ImageView;", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				// A null value clears the Java field, and a view is stored by reference, not
				// copied.
				IntPtr native_value = global::Android.Runtime.JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("mIcon.Landroid/widget/ImageView;", this, new JniObjectReference (native_value));
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.mopub.nativeads']/class[@name='PangleAdNativeViewHolder']/field[@name='mLogoView']"
		[Register ("mLogoView")]
		public global::Android.Widget.ImageView? MLogoView {
			get {
				// Same ImageView read as MIcon, but for the logo field.
				return global::Java.Lang.Object.GetObject<global::Android.Widget.ImageView> (_members.InstanceFields.GetObjectValue ("mLogoView.Landroid/widget/ImageView;", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				IntPtr native_value = global::Android.Runtime.JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("mLogoView.Landroid/widget/ImageView;", this, new JniObjectReference (native_value));
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.mopub.nativeads']/class[@name='PangleAdNativeViewHolder']/field[@name='mTitleView']"
		[Register ("mTitleView")]
		public global::Android.Widget.TextView? MTitleView {
			get {
				// Reads the title TextView field with the same transfer of the local reference as
				// the other getters.
				return global::Java.Lang.Object.GetObject<global::Android.Widget.TextView> (_members.InstanceFields.GetObjectValue ("mTitleView.Landroid/widget/TextView;", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				IntPtr native_value = global::Android.Runtime.JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("mTitleView.Landroid/widget/TextView;", this, new JniObjectReference (native_value));
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}
		/// <summary>
		/// Handle to the Java holder class, taken from this type's own lookup table.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// These overrides report this wrapper's own Java class and managed type, so the runtime
		/// can tell when an instance is a subclass.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}
	}
}
