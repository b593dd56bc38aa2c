/*
 * Binds a Java key manager whose members return TelrorenKey peers by generating a key, importing
 * one from a TelrorenBuffer or loading one by String, plus a destroy call that takes a String.
 * Each Register attribute ties a managed method to a Java name, its JNI signature and a handler
 * getter on IKeyManagerInvoker. The importKey and load overloads differ only by an extra trailing
 * String.
 */
using System;
using Android.Runtime;

namespace Com.Galvivo.Sdk.Highlevel {
	/// <summary>
	/// Binds the Java interface com/galvivo/sdk/highlevel/KeyManager through IKeyManagerInvoker.
	/// </summary>
	[global::Android.Runtime.Register ("com/galvivo/sdk/highlevel/KeyManager", "", "Com.Galvivo.Sdk.Highlevel.IKeyManagerInvoker")]
	public interface IKeyManager : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {

		/// <summary>
		/// The signature returns com/galvivo/sdk/highlevel/KeyManager rather than void, so the
		/// result arrives as an IKeyManager.
		/// </summary>
		[global::Android.Runtime.Register ("destroy", "(Ljava/lang/String;)Lcom/galvivo/sdk/highlevel/KeyManager;", "GetDestroy_Ljava_lang_String_Handler:Com.Galvivo.Sdk.Highlevel.IKeyManagerInvoker, GalviVo.SDK.Droid")]
		global::Com.Galvivo.Sdk.Highlevel.IKeyManager Destroy (string p0);

		/// <summary>
		/// The empty parentheses in the signature mean generate takes no arguments.
		/// </summary>
		[global::Android.Runtime.Register ("generate", "()Lcom/galvivo/sdk/highlevel/TelrorenKey;", "GetGenerateHandler:Com.Galvivo.Sdk.Highlevel.IKeyManagerInvoker, GalviVo.SDK.Droid")]
		global::Com.Galvivo.Sdk.Highlevel.TelrorenKey Generate ();

		[global::Android.Runtime.Register ("importKey", "(Lcom/galvivo/sdk/highlevel/TelrorenBuffer;)Lcom/galvivo/sdk/highlevel/TelrorenKey;", "GetImportKey_Lcom_galvivo_sdk_highlevel_TelrorenBuffer_Handler:Com.Galvivo.Sdk.Highlevel.IKeyManagerInvoker, GalviVo.SDK.Droid")]
		global::Com.Galvivo.Sdk.Highlevel.TelrorenKey ImportKey (global::Com.Galvivo.Sdk.Highlevel.TelrorenBuffer p0);

		/// <summary>
		/// The one-argument importKey with a String appended; the handler name grows by
		/// Ljava_lang_String_ to match.
		/// </summary>
		[global::Android.Runtime.Register ("importKey", "(Lcom/galvivo/sdk/highlevel/TelrorenBuffer;Ljava/lang/String;)Lcom/galvivo/sdk/highlevel/TelrorenKey;", "GetImportKey_Lcom_galvivo_sdk_highlevel_TelrorenBuffer_Ljava_lang_String_Handler:Com.Galvivo.Sdk.Highlevel.IKeyManagerInvoker, GalviVo.SDK.Droid")]
		global::Com.Galvivo.Sdk.Highlevel.TelrorenKey ImportKey (global::Com.Galvivo.Sdk.Highlevel.TelrorenBuffer p0, string p1);

		[global::Android.Runtime.Register ("load", "(Ljava/lang/String;)Lcom/galvivo/sdk/highlevel/TelrorenKey;", "GetLoad_Ljava_lang_String_Handler:Com.Galvivo.Sdk.Highlevel.IKeyManagerInvoker, GalviVo.SDK.Droid")]
		global::Com.Galvivo.Sdk.Highlevel.TelrorenKey Load (string p0);

		/// <summary>
		/// Takes two Strings where the other load takes one.
		/// </summary>
		[global::Android.Runtime.Register ("load", "(Ljava/lang/String;Ljava/lang/String;)Lcom/galvivo/sdk/highlevel/TelrorenKey;", "GetLoad_Ljava_lang_String_Ljava_lang_String_Handler:Com.Galvivo.Sdk.Highlevel.IKeyManagerInvoker, GalviVo.SDK.Droid")]
		global::Com.Galvivo.Sdk.Highlevel.TelrorenKey Load (string p0, string p1);
	}
}
