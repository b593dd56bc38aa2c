// Binding type the generator left out of this folder (declared nowhere, used by RequestSigner,
// GenericSignableRequest and ISignableRequestInvoker): the Java interface
// com.galvivo.sdk.client.requests.SignableRequest, with the members its invoker calls.
using System;
using Android.Runtime;

namespace Com.Galvivo.Sdk.Client.Requests {
	/// <summary>
	/// Binds the Java interface com/galvivo/sdk/client/requests/SignableRequest; Java objects that
	/// have no managed peer are wrapped by ISignableRequestInvoker.
	/// </summary>
	[global::Android.Runtime.Register ("com/galvivo/sdk/client/requests/SignableRequest", "", "Com.Galvivo.Sdk.Client.Requests.ISignableRequestInvoker")]
	public interface ISignableRequest : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {

		/// <summary>
		/// The signatures so far, keyed by card id; the java.util.Map comes back as an IDictionary.
		/// </summary>
		global::System.Collections.Generic.IDictionary<string, byte[]> Signatures {
			[global::Android.Runtime.Register ("getSignatures", "()Ljava/util/Map;", "GetGetSignaturesHandler:Com.Galvivo.Sdk.Client.Requests.ISignableRequestInvoker, GalviVo.SDK.Droid")] get;
		}

		[global::Android.Runtime.Register ("appendSignature", "(Ljava/lang/String;[B)V", "GetAppendSignature_Ljava_lang_String_arrayBHandler:Com.Galvivo.Sdk.Client.Requests.ISignableRequestInvoker, GalviVo.SDK.Droid")]
		void AppendSignature (string p0, byte[] p1);

		[global::Android.Runtime.Register ("getSnapshot", "()[B", "GetGetSnapshotHandler:Com.Galvivo.Sdk.Client.Requests.ISignableRequestInvoker, GalviVo.SDK.Droid")]
		byte[] GetSnapshot ();
	}
}
