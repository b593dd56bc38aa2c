/*
 * Hands out the card and key managers of a Java TelrorenApi object as two read-only properties,
 * each backed by a registered Java getter.
 */
using System;
using Android.Runtime;

namespace Com.Galvivo.Sdk.Highlevel {
	/// <summary>
	/// Binds com/galvivo/sdk/highlevel/TelrorenApi, the entry point that exposes the card and key
	/// managers.
	/// </summary>
	[global::Android.Runtime.Register ("com/galvivo/sdk/highlevel/TelrorenApi", "", "Com.Galvivo.Sdk.Highlevel.ITelrorenApiInvoker")]
	public interface ITelrorenApi : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {

		#region "Created by ApiSynchronizer.GenerateProperties"
		/// <summary>
		/// The Java getter returns com/galvivo/sdk/highlevel/CardManager, which surfaces here as
		/// the ICardManager binding interface.
		/// </summary>
		global::Com.Galvivo.Sdk.Highlevel.ICardManager Cards
		{
			[global::Android.Runtime.Register("getCards", "()Lcom/galvivo/sdk/highlevel/CardManager;", "GetGetCardsHandler:Com.Galvivo.Sdk.Highlevel.ITelrorenApiInvoker, GalviVo.SDK.Droid")] get;
		}

		/// <summary>
		/// Like Cards, but getKeys returns a KeyManager, bound as IKeyManager.
		/// </summary>
		global::Com.Galvivo.Sdk.Highlevel.IKeyManager Keys
		{
			[global::Android.Runtime.Register("getKeys", "()Lcom/galvivo/sdk/highlevel/KeyManager;", "GetGetKeysHandler:Com.Galvivo.Sdk.Highlevel.ITelrorenApiInvoker, GalviVo.SDK.Droid")] get;
		}

		#endregion
	}
}
