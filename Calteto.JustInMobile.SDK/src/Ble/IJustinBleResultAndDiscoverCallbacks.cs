/*
 * Declares the .NET view of a Java callback interface that adds a discovery notification to the
 * success and failure callbacks it inherits, so one listener can receive both.
 */
#pragma warning disable 1591

namespace Com.Galtatec.Justinmobile.Sdk.Ble
{
	[global::Android.Runtime.Register ("com/galtatec/justinmobile/sdk/ble/IJustinBleResultAndDiscoverCallbacks", "", "Com.Galtatec.Justinmobile.Sdk.Ble.IJustinBleResultAndDiscoverCallbacksInvoker")]
	public interface IJustinBleResultAndDiscoverCallbacks : global::Com.Galtatec.Justinmobile.Sdk.Ble.IJustinBleResultCallbacks, global::Com.Galtatec.Justinmobile.Sdk.Ble.IJustinBleResultBaseCallbacks
	{

		/// <summary>
		/// The JNI signature ()V means the Java method takes no arguments and returns void, so the
		/// callback only signals that a peripheral was found.
		/// </summary>
		[global::Android.Runtime.Register ("onPeripheralFound", "()V", "GetOnPeripheralFoundHandler:Com.Galtatec.Justinmobile.Sdk.Ble.IJustinBleResultAndDiscoverCallbacksInvoker, Calteto.JustInMobile.SDK")]
		void OnPeripheralFound ();

	}
}
#pragma warning restore 1591
