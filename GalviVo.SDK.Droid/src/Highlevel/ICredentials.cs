/*
 * Exposes a Java credentials object to managed code as an application id string and a method that
 * returns a PrivateKey from a supplied Crypto. Calls on Java objects without a managed peer, and
 * Java calls into managed implementations, both go through ICredentialsInvoker.
 */
using System;
using Android.Runtime;

namespace Com.Galvivo.Sdk.Highlevel {
	/// <summary>
	/// Binds the Java interface com/galvivo/sdk/highlevel/Credentials; Java implementations reach
	/// managed code through ICredentialsInvoker.
	/// </summary>
	[global::Android.Runtime.Register ("com/galvivo/sdk/highlevel/Credentials", "", "Com.Galvivo.Sdk.Highlevel.ICredentialsInvoker")]
	public interface ICredentials : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {

		#region "Created by ApiSynchronizer.GenerateProperties"
		/// <summary>
		/// Read-only, because only getAppId, with signature ()Ljava/lang/String;, is registered.
		/// </summary>
		string AppId
		{
			[global::Android.Runtime.Register("getAppId", "()Ljava/lang/String;", "GetGetAppIdHandler:Com.Galvivo.Sdk.Highlevel.ICredentialsInvoker, GalviVo.SDK.Droid")] get;
		}

		#endregion

		/// <summary>
		/// The ICrypto argument and the IPrivateKey result are bound interfaces registered as
		/// com/galvivo/sdk/crypto/Crypto and com/galvivo/sdk/crypto/PrivateKey.
		/// </summary>
		[global::Android.Runtime.Register ("getAppKey", "(Lcom/galvivo/sdk/crypto/Crypto;)Lcom/galvivo/sdk/crypto/PrivateKey;", "GetGetAppKey_Lcom_galvivo_sdk_crypto_Crypto_Handler:Com.Galvivo.Sdk.Highlevel.ICredentialsInvoker, GalviVo.SDK.Droid")]
		global::Com.Galvivo.Sdk.Crypto.IPrivateKey GetAppKey (global::Com.Galvivo.Sdk.Crypto.ICrypto p0);

	}
}
