/*
 * Declares the HCE callbacks, with success and failure together in one base interface, whereas the
 * BLE side splits them across two. Each callback passes a Java String beside its result or
 * exception, which the BLE callbacks do not carry. The interface extends IJavaObject so Java code
 * can call an implementation.
 */
#pragma warning disable 1591

namespace Com.Galtatec.Justinmobile.Sdk.Hce
{
	[global::Android.Runtime.Register ("com/galtatec/justinmobile/sdk/hce/IJustinHceResultBaseCallbacks", "", "Com.Galtatec.Justinmobile.Sdk.Hce.IJustinHceResultBaseCallbacksInvoker")]
	public interface IJustinHceResultBaseCallbacks : global::Android.Runtime.IJavaObject
	{

		/// <summary>
		/// The Java String maps to a nullable C# string, so an implementation must accept null in
		/// p1.
		/// </summary>
		[global::Android.Runtime.Register ("onFailure", "(Lcom/galtatec/justinmobile/sdk/exceptions/JustinException;Ljava/lang/String;)V", "GetOnFailure_Lcom_galtatec_justinmobile_sdk_exceptions_JustinException_Ljava_lang_String_Handler:Com.Galtatec.Justinmobile.Sdk.Hce.IJustinHceResultBaseCallbacksInvoker, Calteto.JustInMobile.SDK")]
		void OnFailure (global::Com.Galtatec.Justinmobile.Sdk.Exceptions.JustinException p0, string? p1);

		/// <summary>
		/// The extra String makes the JNI signature (Result, String)V, unlike the BLE onSuccess,
		/// which takes only a Result; p1 may be null here as well.
		/// </summary>
		[global::Android.Runtime.Register ("onSuccess", "(Lcom/galtatec/justinmobile/sdk/model/Result;Ljava/lang/String;)V", "GetOnSuccess_Lcom_galtatec_justinmobile_sdk_model_Result_Ljava_lang_String_Handler:Com.Galtatec.Justinmobile.Sdk.Hce.IJustinHceResultBaseCallbacksInvoker, Calteto.JustInMobile.SDK")]
		void OnSuccess (global::Com.Galtatec.Justinmobile.Sdk.Model.Result p0, string? p1);

	}
}
#pragma warning restore 1591
