/*
 * Holds the failure callback that both BLE result interfaces inherit. It extends IJavaObject so an
 * implementation can be handed to Java code and called back from there.
 */
#pragma warning disable 1591

namespace Com.Galtatec.Justinmobile.Sdk.Ble
{
	[global::Android.Runtime.Register ("com/galtatec/justinmobile/sdk/ble/IJustinBleResultBaseCallbacks", "", "Com.Galtatec.Justinmobile.Sdk.Ble.IJustinBleResultBaseCallbacksInvoker")]
	public interface IJustinBleResultBaseCallbacks : global::Android.Runtime.IJavaObject
	{

		/// <summary>
		/// The JNI signature takes one JustinException and returns void, so a failure is reported
		/// only through that exception object and nothing is returned to the caller.
		/// </summary>
		[global::Android.Runtime.Register ("onFailure", "(Lcom/galtatec/justinmobile/sdk/exceptions/JustinException;)V", "GetOnFailure_Lcom_galtatec_justinmobile_sdk_exceptions_JustinException_Handler:Com.Galtatec.Justinmobile.Sdk.Ble.IJustinBleResultBaseCallbacksInvoker, Calteto.JustInMobile.SDK")]
		void OnFailure (global::Com.Galtatec.Justinmobile.Sdk.Exceptions.JustinException p0);

	}
}
#pragma warning restore 1591
