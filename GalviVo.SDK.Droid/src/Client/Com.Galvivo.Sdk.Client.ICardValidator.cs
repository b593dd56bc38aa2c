// Binding type the generator left out of this folder (declared nowhere, used by TelrorenClient,
// TelrorenCardValidator and ICardValidatorInvoker): the Java interface
// com.galvivo.sdk.client.CardValidator, with the member its invoker calls.
using System;
using Android.Runtime;

namespace Com.Galvivo.Sdk.Client {
	/// <summary>
	/// Binds the Java interface com/galvivo/sdk/client/CardValidator; Java objects that have no
	/// managed peer are wrapped by ICardValidatorInvoker.
	/// </summary>
	[global::Android.Runtime.Register ("com/galvivo/sdk/client/CardValidator", "", "Com.Galvivo.Sdk.Client.ICardValidatorInvoker")]
	public interface ICardValidator : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {

		[global::Android.Runtime.Register ("validate", "(Lcom/galvivo/sdk/client/model/CardModel;)Z", "GetValidate_Lcom_galvivo_sdk_client_model_CardModel_Handler:Com.Galvivo.Sdk.Client.ICardValidatorInvoker, GalviVo.SDK.Droid")]
		bool Validate (global::Com.Galvivo.Sdk.Client.Model.CardModel p0);
	}
}
