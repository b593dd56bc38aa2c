// Binding types the generator left out of this folder (declared nowhere, used by the files
// beside this one): the Java interfaces Crypto, Fingerprint, PrivateKey and PublicKey of
// com.galvivo.sdk.crypto. Written from their invokers, with the members those invokers call.
using System;
using Android.Runtime;

namespace Com.Galvivo.Sdk.Crypto {
	/// <summary>
	/// Binds the Java interface com/galvivo/sdk/crypto/Crypto; Java objects that have no managed
	/// peer are wrapped by ICryptoInvoker.
	/// </summary>
	[global::Android.Runtime.Register ("com/galvivo/sdk/crypto/Crypto", "", "Com.Galvivo.Sdk.Crypto.ICryptoInvoker")]
	public interface ICrypto : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {

		/// <summary>
		/// The JNI signature ([B)Lcom/galvivo/sdk/crypto/Fingerprint; says the Java method takes a
		/// byte array and returns a Fingerprint, which is exposed here as IFingerprint. The text
		/// before the colon in the third argument names the static handler getter on
		/// ICryptoInvoker, in the GalviVo.SDK.Droid assembly, that the runtime uses to route Java
		/// calls into managed implementations.
		/// </summary>
		[global::Android.Runtime.Register ("calculateFingerprint", "([B)Lcom/galvivo/sdk/crypto/Fingerprint;", "GetCalculateFingerprint_arrayBHandler:Com.Galvivo.Sdk.Crypto.ICryptoInvoker, GalviVo.SDK.Droid")]
		global::Com.Galvivo.Sdk.Crypto.IFingerprint CalculateFingerprint (byte[] p0);

		[global::Android.Runtime.Register ("computeHash", "([BLcom/galvivo/sdk/crypto/HashAlgorithm;)[B", "GetComputeHash_arrayBLcom_galvivo_sdk_crypto_HashAlgorithm_Handler:Com.Galvivo.Sdk.Crypto.ICryptoInvoker, GalviVo.SDK.Droid")]
		byte[] ComputeHash (byte[] p0, global::Com.Galvivo.Sdk.Crypto.HashAlgorithm p1);

		/// <summary>
		/// Java has two decrypt overloads. Register tells them apart only by their JNI signatures,
		/// so each overload keeps the Java name decrypt and gets its own handler name, built from
		/// the parameter types.
		/// </summary>
		[global::Android.Runtime.Register ("decrypt", "([BLcom/galvivo/sdk/crypto/PrivateKey;)[B", "GetDecrypt_arrayBLcom_galvivo_sdk_crypto_PrivateKey_Handler:Com.Galvivo.Sdk.Crypto.ICryptoInvoker, GalviVo.SDK.Droid")]
		byte[] Decrypt (byte[] p0, global::Com.Galvivo.Sdk.Crypto.IPrivateKey p1);

		/// <summary>
		/// The V at the end means this stream form returns void, unlike the byte-array form. Its
		/// JNI parameters are java.io.InputStream and java.io.OutputStream, which appear here as
		/// System.IO.Stream.
		/// </summary>
		[global::Android.Runtime.Register ("decrypt", "(Ljava/io/InputStream;Ljava/io/OutputStream;Lcom/galvivo/sdk/crypto/PrivateKey;)V", "GetDecrypt_Ljava_io_InputStream_Ljava_io_OutputStream_Lcom_galvivo_sdk_crypto_PrivateKey_Handler:Com.Galvivo.Sdk.Crypto.ICryptoInvoker, GalviVo.SDK.Droid")]
		void Decrypt (global::System.IO.Stream p0, global::System.IO.Stream p1, global::Com.Galvivo.Sdk.Crypto.IPrivateKey p2);

		/// <summary>
		/// The order in the signature (bytes, PrivateKey, PublicKey) must match the C# parameter
		/// order, because the handler passes arguments by position.
		/// </summary>
		[global::Android.Runtime.Register ("decryptThenVerify", "([BLcom/galvivo/sdk/crypto/PrivateKey;Lcom/galvivo/sdk/crypto/PublicKey;)[B", "GetDecryptThenVerify_arrayBLcom_galvivo_sdk_crypto_PrivateKey_Lcom_galvivo_sdk_crypto_PublicKey_Handler:Com.Galvivo.Sdk.Crypto.ICryptoInvoker, GalviVo.SDK.Droid")]
		byte[] DecryptThenVerify (byte[] p0, global::Com.Galvivo.Sdk.Crypto.IPrivateKey p1, global::Com.Galvivo.Sdk.Crypto.IPublicKey p2);

		/// <summary>
		/// This single-key encrypt has the same name as the overload below it and differs only in
		/// the key parameter.
		/// </summary>
		[global::Android.Runtime.Register ("encrypt", "([BLcom/galvivo/sdk/crypto/PublicKey;)[B", "GetEncrypt_arrayBLcom_galvivo_sdk_crypto_PublicKey_Handler:Com.Galvivo.Sdk.Crypto.ICryptoInvoker, GalviVo.SDK.Droid")]
		byte[] Encrypt (byte[] p0, global::Com.Galvivo.Sdk.Crypto.IPublicKey p1);

		/// <summary>
		/// The leading [ in [Lcom/galvivo/sdk/crypto/PublicKey; marks a Java array of PublicKey,
		/// bound as IPublicKey[]. The handler name records the same difference: arrayLcom here,
		/// Lcom in the single-key form.
		/// </summary>
		[global::Android.Runtime.Register ("encrypt", "([B[Lcom/galvivo/sdk/crypto/PublicKey;)[B", "GetEncrypt_arrayBarrayLcom_galvivo_sdk_crypto_PublicKey_Handler:Com.Galvivo.Sdk.Crypto.ICryptoInvoker, GalviVo.SDK.Droid")]
		byte[] Encrypt (byte[] p0, global::Com.Galvivo.Sdk.Crypto.IPublicKey[] p1);

		[global::Android.Runtime.Register ("encrypt", "(Ljava/io/InputStream;Ljava/io/OutputStream;Lcom/galvivo/sdk/crypto/PublicKey;)V", "GetEncrypt_Ljava_io_InputStream_Ljava_io_OutputStream_Lcom_galvivo_sdk_crypto_PublicKey_Handler:Com.Galvivo.Sdk.Crypto.ICryptoInvoker, GalviVo.SDK.Droid")]
		void Encrypt (global::System.IO.Stream p0, global::System.IO.Stream p1, global::Com.Galvivo.Sdk.Crypto.IPublicKey p2);

		/// <summary>
		/// This combines both variations above: stream input and output, and an array of public
		/// keys.
		/// </summary>
		[global::Android.Runtime.Register ("encrypt", "(Ljava/io/InputStream;Ljava/io/OutputStream;[Lcom/galvivo/sdk/crypto/PublicKey;)V", "GetEncrypt_Ljava_io_InputStream_Ljava_io_OutputStream_arrayLcom_galvivo_sdk_crypto_PublicKey_Handler:Com.Galvivo.Sdk.Crypto.ICryptoInvoker, GalviVo.SDK.Droid")]
		void Encrypt (global::System.IO.Stream p0, global::System.IO.Stream p1, global::Com.Galvivo.Sdk.Crypto.IPublicKey[] p2);

		[global::Android.Runtime.Register ("exportPrivateKey", "(Lcom/galvivo/sdk/crypto/PrivateKey;)[B", "GetExportPrivateKey_Lcom_galvivo_sdk_crypto_PrivateKey_Handler:Com.Galvivo.Sdk.Crypto.ICryptoInvoker, GalviVo.SDK.Droid")]
		byte[] ExportPrivateKey (global::Com.Galvivo.Sdk.Crypto.IPrivateKey p0);

		/// <summary>
		/// The second parameter is a java.lang.String, bound to a managed string. Its handler name
		/// gains the suffix _Ljava_lang_String_, which keeps it apart from the one-argument
		/// overload.
		/// </summary>
		[global::Android.Runtime.Register ("exportPrivateKey", "(Lcom/galvivo/sdk/crypto/PrivateKey;Ljava/lang/String;)[B", "GetExportPrivateKey_Lcom_galvivo_sdk_crypto_PrivateKey_Ljava_lang_String_Handler:Com.Galvivo.Sdk.Crypto.ICryptoInvoker, GalviVo.SDK.Droid")]
		byte[] ExportPrivateKey (global::Com.Galvivo.Sdk.Crypto.IPrivateKey p0, string p1);

		[global::Android.Runtime.Register ("exportPublicKey", "(Lcom/galvivo/sdk/crypto/PublicKey;)[B", "GetExportPublicKey_Lcom_galvivo_sdk_crypto_PublicKey_Handler:Com.Galvivo.Sdk.Crypto.ICryptoInvoker, GalviVo.SDK.Droid")]
		byte[] ExportPublicKey (global::Com.Galvivo.Sdk.Crypto.IPublicKey p0);

		/// <summary>
		/// This takes a PrivateKey and returns a PublicKey, both bound as interfaces.
		/// </summary>
		[global::Android.Runtime.Register ("extractPublicKey", "(Lcom/galvivo/sdk/crypto/PrivateKey;)Lcom/galvivo/sdk/crypto/PublicKey;", "GetExtractPublicKey_Lcom_galvivo_sdk_crypto_PrivateKey_Handler:Com.Galvivo.Sdk.Crypto.ICryptoInvoker, GalviVo.SDK.Droid")]
		global::Com.Galvivo.Sdk.Crypto.IPublicKey ExtractPublicKey (global::Com.Galvivo.Sdk.Crypto.IPrivateKey p0);

		[global::Android.Runtime.Register ("generateKeys", "()Lcom/galvivo/sdk/crypto/KeyPair;", "GetGenerateKeysHandler:Com.Galvivo.Sdk.Crypto.ICryptoInvoker, GalviVo.SDK.Droid")]
		global::Com.Galvivo.Sdk.Crypto.KeyPair GenerateKeys ();

		[global::Android.Runtime.Register ("importPrivateKey", "([B)Lcom/galvivo/sdk/crypto/PrivateKey;", "GetImportPrivateKey_arrayBHandler:Com.Galvivo.Sdk.Crypto.ICryptoInvoker, GalviVo.SDK.Droid")]
		global::Com.Galvivo.Sdk.Crypto.IPrivateKey ImportPrivateKey (byte[] p0);

		/// <summary>
		/// This is the same as the overload above, with an extra java.lang.String parameter.
		/// </summary>
		[global::Android.Runtime.Register ("importPrivateKey", "([BLjava/lang/String;)Lcom/galvivo/sdk/crypto/PrivateKey;", "GetImportPrivateKey_arrayBLjava_lang_String_Handler:Com.Galvivo.Sdk.Crypto.ICryptoInvoker, GalviVo.SDK.Droid")]
		global::Com.Galvivo.Sdk.Crypto.IPrivateKey ImportPrivateKey (byte[] p0, string p1);

		[global::Android.Runtime.Register ("importPublicKey", "([B)Lcom/galvivo/sdk/crypto/PublicKey;", "GetImportPublicKey_arrayBHandler:Com.Galvivo.Sdk.Crypto.ICryptoInvoker, GalviVo.SDK.Droid")]
		global::Com.Galvivo.Sdk.Crypto.IPublicKey ImportPublicKey (byte[] p0);

		[global::Android.Runtime.Register ("sign", "([BLcom/galvivo/sdk/crypto/PrivateKey;)[B", "GetSign_arrayBLcom_galvivo_sdk_crypto_PrivateKey_Handler:Com.Galvivo.Sdk.Crypto.ICryptoInvoker, GalviVo.SDK.Droid")]
		byte[] Sign (byte[] p0, global::Com.Galvivo.Sdk.Crypto.IPrivateKey p1);

		/// <summary>
		/// Only the data parameter changes here, from [B to java.io.InputStream; the return value
		/// is still a byte array.
		/// </summary>
		[global::Android.Runtime.Register ("sign", "(Ljava/io/InputStream;Lcom/galvivo/sdk/crypto/PrivateKey;)[B", "GetSign_Ljava_io_InputStream_Lcom_galvivo_sdk_crypto_PrivateKey_Handler:Com.Galvivo.Sdk.Crypto.ICryptoInvoker, GalviVo.SDK.Droid")]
		byte[] Sign (global::System.IO.Stream p0, global::Com.Galvivo.Sdk.Crypto.IPrivateKey p1);

		[global::Android.Runtime.Register ("signThenEncrypt", "([BLcom/galvivo/sdk/crypto/PrivateKey;Lcom/galvivo/sdk/crypto/PublicKey;)[B", "GetSignThenEncrypt_arrayBLcom_galvivo_sdk_crypto_PrivateKey_Lcom_galvivo_sdk_crypto_PublicKey_Handler:Com.Galvivo.Sdk.Crypto.ICryptoInvoker, GalviVo.SDK.Droid")]
		byte[] SignThenEncrypt (byte[] p0, global::Com.Galvivo.Sdk.Crypto.IPrivateKey p1, global::Com.Galvivo.Sdk.Crypto.IPublicKey p2);

		/// <summary>
		/// This is the array counterpart of the overload above, taking
		/// [Lcom/galvivo/sdk/crypto/PublicKey; as its last parameter.
		/// </summary>
		[global::Android.Runtime.Register ("signThenEncrypt", "([BLcom/galvivo/sdk/crypto/PrivateKey;[Lcom/galvivo/sdk/crypto/PublicKey;)[B", "GetSignThenEncrypt_arrayBLcom_galvivo_sdk_crypto_PrivateKey_arrayLcom_galvivo_sdk_crypto_PublicKey_Handler:Com.Galvivo.Sdk.Crypto.ICryptoInvoker, GalviVo.SDK.Droid")]
		byte[] SignThenEncrypt (byte[] p0, global::Com.Galvivo.Sdk.Crypto.IPrivateKey p1, global::Com.Galvivo.Sdk.Crypto.IPublicKey[] p2);

		/// <summary>
		/// The trailing Z is a JNI boolean, bound to bool. The two [B parameters come first, then
		/// the PublicKey.
		/// </summary>
		[global::Android.Runtime.Register ("verify", "([B[BLcom/galvivo/sdk/crypto/PublicKey;)Z", "GetVerify_arrayBarrayBLcom_galvivo_sdk_crypto_PublicKey_Handler:Com.Galvivo.Sdk.Crypto.ICryptoInvoker, GalviVo.SDK.Droid")]
		bool Verify (byte[] p0, byte[] p1, global::Com.Galvivo.Sdk.Crypto.IPublicKey p2);

		/// <summary>
		/// This matches the overload above, except that the first parameter is an InputStream
		/// instead of a byte array.
		/// </summary>
		[global::Android.Runtime.Register ("verify", "(Ljava/io/InputStream;[BLcom/galvivo/sdk/crypto/PublicKey;)Z", "GetVerify_Ljava_io_InputStream_arrayBLcom_galvivo_sdk_crypto_PublicKey_Handler:Com.Galvivo.Sdk.Crypto.ICryptoInvoker, GalviVo.SDK.Droid")]
		bool Verify (global::System.IO.Stream p0, byte[] p1, global::Com.Galvivo.Sdk.Crypto.IPublicKey p2);
	}

	/// <summary>
	/// Binds the Java interface com/galvivo/sdk/crypto/Fingerprint through IFingerprintInvoker.
	/// </summary>
	[global::Android.Runtime.Register ("com/galvivo/sdk/crypto/Fingerprint", "", "Com.Galvivo.Sdk.Crypto.IFingerprintInvoker")]
	public interface IFingerprint : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {

		/// <summary>
		/// The connector names IFingerprintInvoker rather than ICryptoInvoker, so Java calls on a
		/// Fingerprint are routed through that invoker's handler.
		/// </summary>
		[global::Android.Runtime.Register ("getValue", "()[B", "GetGetValueHandler:Com.Galvivo.Sdk.Crypto.IFingerprintInvoker, GalviVo.SDK.Droid")]
		byte[] GetValue ();

		/// <summary>
		/// The Java return type java.lang.String maps to a managed string.
		/// </summary>
		[global::Android.Runtime.Register ("toHex", "()Ljava/lang/String;", "GetToHexHandler:Com.Galvivo.Sdk.Crypto.IFingerprintInvoker, GalviVo.SDK.Droid")]
		string ToHex ();
	}

	/// <summary>
	/// Binds the Java interface com/galvivo/sdk/crypto/PrivateKey through IPrivateKeyInvoker.
	/// </summary>
	[global::Android.Runtime.Register ("com/galvivo/sdk/crypto/PrivateKey", "", "Com.Galvivo.Sdk.Crypto.IPrivateKeyInvoker")]
	public interface IPrivateKey : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {

		/// <summary>
		/// The handler names GetGetIdHandler and GetGetValueHandler also appear in IPublicKey. They
		/// don't clash because each connector qualifies the name with a different invoker type.
		/// </summary>
		[global::Android.Runtime.Register ("getId", "()[B", "GetGetIdHandler:Com.Galvivo.Sdk.Crypto.IPrivateKeyInvoker, GalviVo.SDK.Droid")]
		byte[] GetId ();

		[global::Android.Runtime.Register ("getValue", "()[B", "GetGetValueHandler:Com.Galvivo.Sdk.Crypto.IPrivateKeyInvoker, GalviVo.SDK.Droid")]
		byte[] GetValue ();
	}

	/// <summary>
	/// Binds the Java interface com/galvivo/sdk/crypto/PublicKey through IPublicKeyInvoker.
	/// </summary>
	[global::Android.Runtime.Register ("com/galvivo/sdk/crypto/PublicKey", "", "Com.Galvivo.Sdk.Crypto.IPublicKeyInvoker")]
	public interface IPublicKey : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {

		[global::Android.Runtime.Register ("getId", "()[B", "GetGetIdHandler:Com.Galvivo.Sdk.Crypto.IPublicKeyInvoker, GalviVo.SDK.Droid")]
		byte[] GetId ();

		/// <summary>
		/// This resolves on IPublicKeyInvoker, not on IPrivateKeyInvoker.
		/// </summary>
		[global::Android.Runtime.Register ("getValue", "()[B", "GetGetValueHandler:Com.Galvivo.Sdk.Crypto.IPublicKeyInvoker, GalviVo.SDK.Droid")]
		byte[] GetValue ();
	}
}
