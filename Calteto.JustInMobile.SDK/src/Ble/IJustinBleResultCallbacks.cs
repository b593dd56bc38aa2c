/*
 * Adds the success callback to the inherited BLE failure callback, so an implementer handles both
 * outcomes of a BLE operation through one listener object.
 */
#pragma warning disable 1591

namespace Com.Galtatec.Justinmobile.Sdk.Ble
{
	[global::Android.Runtime.Register ("com/galtatec/justinmobile/sdk/ble/IJustinBleResultCallbacks", "", "Com.Galtatec.Justinmobile.Sdk.Ble.IJustinBleResultCallbacksInvoker")]
	public interface IJustinBleResultCallbacks : global::Com.Galtatec.Justinmobile.Sdk.Ble.IJustinBleResultBaseCallbacks
	{

		/// <summary>
		/// The Java onSuccess receives a Result model object and returns void; the register string
		/// binds that Java name and signature to this .NET method.
		/// </summary>
		[global::Android.Runtime.Register ("onSuccess", "(Lcom/galtatec/justinmobile/sdk/model/Result;)V", "GetOnSuccess_Lcom_galtatec_justinmobile_sdk_model_Result_Handler:Com.Galtatec.Justinmobile.Sdk.Ble.IJustinBleResultCallbacksInvoker, Calteto.JustInMobile.SDK")]
		void OnSuccess (global::Com.Galtatec.Justinmobile.Sdk.Model.Result p0);

	}
}
#pragma warning restore 1591
