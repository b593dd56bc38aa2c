/*
 * Declares the managed face of a Java card manager. Each member's Register attribute carries three
 * strings: the Java method name, its JNI signature, and the handler getter on ICardManagerInvoker
 * in the GalviVo.SDK.Droid assembly. Managed calls go to the Java object, and Java calls on a
 * managed implementation come back through that named handler. Strings, maps and collections cross
 * as java/lang/String, java/util/Map and java/util/Collection, and cards come back as TelrorenCard
 * or TelrorenCards peers.
 */
using System;
using Android.Runtime;

namespace Com.Galvivo.Sdk.Highlevel {
	/// <summary>
	/// Binds the Java interface com/galvivo/sdk/highlevel/CardManager; calls on a Java object that
	/// has no managed peer go through ICardManagerInvoker, so the Java name and the invoker name
	/// must stay in step with the Java library.
	/// </summary>
	[global::Android.Runtime.Register ("com/galvivo/sdk/highlevel/CardManager", "", "Com.Galvivo.Sdk.Highlevel.ICardManagerInvoker")]
	public interface ICardManager : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {

		/// <summary>
		/// The JNI signature lists the parameter types inside the parentheses and the return type
		/// after them, so this create takes a String and a TelrorenKey and returns a TelrorenCard.
		/// The handler name repeats that signature with slashes and semicolons turned into
		/// underscores, so a change to a Java type means the signature, the handler name and the
		/// invoker method all change together.
		/// </summary>
		[global::Android.Runtime.Register ("create", "(Ljava/lang/String;Lcom/galvivo/sdk/highlevel/TelrorenKey;)Lcom/galvivo/sdk/highlevel/TelrorenCard;", "GetCreate_Ljava_lang_String_Lcom_galvivo_sdk_highlevel_TelrorenKey_Handler:Com.Galvivo.Sdk.Highlevel.ICardManagerInvoker, GalviVo.SDK.Droid")]
		global::Com.Galvivo.Sdk.Highlevel.TelrorenCard Create (string p0, global::Com.Galvivo.Sdk.Highlevel.TelrorenKey p1);

		/// <summary>
		/// Adds a trailing String to the two-argument create. Each managed overload keeps its own
		/// handler name, since the signature is what tells the overloads apart.
		/// </summary>
		[global::Android.Runtime.Register ("create", "(Ljava/lang/String;Lcom/galvivo/sdk/highlevel/TelrorenKey;Ljava/lang/String;)Lcom/galvivo/sdk/highlevel/TelrorenCard;", "GetCreate_Ljava_lang_String_Lcom_galvivo_sdk_highlevel_TelrorenKey_Ljava_lang_String_Handler:Com.Galvivo.Sdk.Highlevel.ICardManagerInvoker, GalviVo.SDK.Droid")]
		global::Com.Galvivo.Sdk.Highlevel.TelrorenCard Create (string p0, global::Com.Galvivo.Sdk.Highlevel.TelrorenKey p1, string p2);

		/// <summary>
		/// The dictionary crosses as a java/util/Map, and the managed type fixes both its keys and
		/// its values to string.
		/// </summary>
		[global::Android.Runtime.Register ("create", "(Ljava/lang/String;Lcom/galvivo/sdk/highlevel/TelrorenKey;Ljava/lang/String;Ljava/util/Map;)Lcom/galvivo/sdk/highlevel/TelrorenCard;", "GetCreate_Ljava_lang_String_Lcom_galvivo_sdk_highlevel_TelrorenKey_Ljava_lang_String_Ljava_util_Map_Handler:Com.Galvivo.Sdk.Highlevel.ICardManagerInvoker, GalviVo.SDK.Droid")]
		global::Com.Galvivo.Sdk.Highlevel.TelrorenCard Create (string p0, global::Com.Galvivo.Sdk.Highlevel.TelrorenKey p1, string p2, global::System.Collections.Generic.IDictionary<string, string> p3);

		/// <summary>
		/// createGlobal takes an IdentityType from com/galvivo/sdk/client/model where create takes
		/// a String as its third argument.
		/// </summary>
		[global::Android.Runtime.Register ("createGlobal", "(Ljava/lang/String;Lcom/galvivo/sdk/highlevel/TelrorenKey;Lcom/galvivo/sdk/client/model/IdentityType;)Lcom/galvivo/sdk/highlevel/TelrorenCard;", "GetCreateGlobal_Ljava_lang_String_Lcom_galvivo_sdk_highlevel_TelrorenKey_Lcom_galvivo_sdk_client_model_IdentityType_Handler:Com.Galvivo.Sdk.Highlevel.ICardManagerInvoker, GalviVo.SDK.Droid")]
		global::Com.Galvivo.Sdk.Highlevel.TelrorenCard CreateGlobal (string p0, global::Com.Galvivo.Sdk.Highlevel.TelrorenKey p1, global::Com.Galvivo.Sdk.Client.Model.IdentityType p2);

		/// <summary>
		/// The three-argument createGlobal with a java/util/Map appended, the same way the
		/// four-argument create extends the three-argument one.
		/// </summary>
		[global::Android.Runtime.Register ("createGlobal", "(Ljava/lang/String;Lcom/galvivo/sdk/highlevel/TelrorenKey;Lcom/galvivo/sdk/client/model/IdentityType;Ljava/util/Map;)Lcom/galvivo/sdk/highlevel/TelrorenCard;", "GetCreateGlobal_Ljava_lang_String_Lcom_galvivo_sdk_highlevel_TelrorenKey_Lcom_galvivo_sdk_client_model_IdentityType_Ljava_util_Map_Handler:Com.Galvivo.Sdk.Highlevel.ICardManagerInvoker, GalviVo.SDK.Droid")]
		global::Com.Galvivo.Sdk.Highlevel.TelrorenCard CreateGlobal (string p0, global::Com.Galvivo.Sdk.Highlevel.TelrorenKey p1, global::Com.Galvivo.Sdk.Client.Model.IdentityType p2, global::System.Collections.Generic.IDictionary<string, string> p3);

		/// <summary>
		/// Unlike Get, find returns the TelrorenCards type rather than a single TelrorenCard; this
		/// overload takes a String before the collection.
		/// </summary>
		[global::Android.Runtime.Register ("find", "(Ljava/lang/String;Ljava/util/Collection;)Lcom/galvivo/sdk/highlevel/TelrorenCards;", "GetFind_Ljava_lang_String_Ljava_util_Collection_Handler:Com.Galvivo.Sdk.Highlevel.ICardManagerInvoker, GalviVo.SDK.Droid")]
		global::Com.Galvivo.Sdk.Highlevel.TelrorenCards Find (string p0, global::System.Collections.Generic.ICollection<string> p1);

		/// <summary>
		/// The array is registered as [Ljava/lang/String;, which the handler name writes as
		/// arrayLjava_lang_String. Find("a", "b") binds here through params, and so does
		/// Find(null), because string[] converts to ICollection&lt;string&gt; and is therefore the
		/// better match in C# overload resolution.
		/// </summary>
		[global::Android.Runtime.Register ("find", "([Ljava/lang/String;)Lcom/galvivo/sdk/highlevel/TelrorenCards;", "GetFind_arrayLjava_lang_String_Handler:Com.Galvivo.Sdk.Highlevel.ICardManagerInvoker, GalviVo.SDK.Droid")]
		global::Com.Galvivo.Sdk.Highlevel.TelrorenCards Find (params string[] p0);

		/// <summary>
		/// A List&lt;string&gt; or other ICollection&lt;string&gt; binds to this overload. A
		/// string[] argument binds to the params overload above, since that is its exact type.
		/// </summary>
		[global::Android.Runtime.Register ("find", "(Ljava/util/Collection;)Lcom/galvivo/sdk/highlevel/TelrorenCards;", "GetFind_Ljava_util_Collection_Handler:Com.Galvivo.Sdk.Highlevel.ICardManagerInvoker, GalviVo.SDK.Droid")]
		global::Com.Galvivo.Sdk.Highlevel.TelrorenCards Find (global::System.Collections.Generic.ICollection<string> p0);

		/// <summary>
		/// findGlobal has a single-String overload and a Collection overload, but no array overload
		/// like find's.
		/// </summary>
		[global::Android.Runtime.Register ("findGlobal", "(Ljava/lang/String;)Lcom/galvivo/sdk/highlevel/TelrorenCards;", "GetFindGlobal_Ljava_lang_String_Handler:Com.Galvivo.Sdk.Highlevel.ICardManagerInvoker, GalviVo.SDK.Droid")]
		global::Com.Galvivo.Sdk.Highlevel.TelrorenCards FindGlobal (string p0);

		[global::Android.Runtime.Register ("findGlobal", "(Ljava/util/Collection;)Lcom/galvivo/sdk/highlevel/TelrorenCards;", "GetFindGlobal_Ljava_util_Collection_Handler:Com.Galvivo.Sdk.Highlevel.ICardManagerInvoker, GalviVo.SDK.Droid")]
		global::Com.Galvivo.Sdk.Highlevel.TelrorenCards FindGlobal (global::System.Collections.Generic.ICollection<string> p0);

		[global::Android.Runtime.Register ("get", "(Ljava/lang/String;)Lcom/galvivo/sdk/highlevel/TelrorenCard;", "GetGet_Ljava_lang_String_Handler:Com.Galvivo.Sdk.Highlevel.ICardManagerInvoker, GalviVo.SDK.Droid")]
		global::Com.Galvivo.Sdk.Highlevel.TelrorenCard Get (string p0);

		/// <summary>
		/// importCard has the same String-to-TelrorenCard signature as get but a different Java
		/// name, so the two stay separate methods.
		/// </summary>
		[global::Android.Runtime.Register ("importCard", "(Ljava/lang/String;)Lcom/galvivo/sdk/highlevel/TelrorenCard;", "GetImportCard_Ljava_lang_String_Handler:Com.Galvivo.Sdk.Highlevel.ICardManagerInvoker, GalviVo.SDK.Droid")]
		global::Com.Galvivo.Sdk.Highlevel.TelrorenCard ImportCard (string p0);

		/// <summary>
		/// The V at the end of the signature is Java void.
		/// </summary>
		[global::Android.Runtime.Register ("publish", "(Lcom/galvivo/sdk/highlevel/TelrorenCard;)V", "GetPublish_Lcom_galvivo_sdk_highlevel_TelrorenCard_Handler:Com.Galvivo.Sdk.Highlevel.ICardManagerInvoker, GalviVo.SDK.Droid")]
		void Publish (global::Com.Galvivo.Sdk.Highlevel.TelrorenCard p0);

		/// <summary>
		/// publishGlobal takes an IdentityValidationToken after the card, where Publish takes the
		/// card alone.
		/// </summary>
		[global::Android.Runtime.Register ("publishGlobal", "(Lcom/galvivo/sdk/highlevel/TelrorenCard;Lcom/galvivo/sdk/highlevel/IdentityValidationToken;)V", "GetPublishGlobal_Lcom_galvivo_sdk_highlevel_TelrorenCard_Lcom_galvivo_sdk_highlevel_IdentityValidationToken_Handler:Com.Galvivo.Sdk.Highlevel.ICardManagerInvoker, GalviVo.SDK.Droid")]
		void PublishGlobal (global::Com.Galvivo.Sdk.Highlevel.TelrorenCard p0, global::Com.Galvivo.Sdk.Highlevel.IdentityValidationToken p1);

		[global::Android.Runtime.Register ("revoke", "(Lcom/galvivo/sdk/highlevel/TelrorenCard;)V", "GetRevoke_Lcom_galvivo_sdk_highlevel_TelrorenCard_Handler:Com.Galvivo.Sdk.Highlevel.ICardManagerInvoker, GalviVo.SDK.Droid")]
		void Revoke (global::Com.Galvivo.Sdk.Highlevel.TelrorenCard p0);

		/// <summary>
		/// Also takes the TelrorenKey, as well as the token, unlike Revoke, which takes only the
		/// card.
		/// </summary>
		[global::Android.Runtime.Register ("revokeGlobal", "(Lcom/galvivo/sdk/highlevel/TelrorenCard;Lcom/galvivo/sdk/highlevel/TelrorenKey;Lcom/galvivo/sdk/highlevel/IdentityValidationToken;)V", "GetRevokeGlobal_Lcom_galvivo_sdk_highlevel_TelrorenCard_Lcom_galvivo_sdk_highlevel_TelrorenKey_Lcom_galvivo_sdk_highlevel_IdentityValidationToken_Handler:Com.Galvivo.Sdk.Highlevel.ICardManagerInvoker, GalviVo.SDK.Droid")]
		void RevokeGlobal (global::Com.Galvivo.Sdk.Highlevel.TelrorenCard p0, global::Com.Galvivo.Sdk.Highlevel.TelrorenKey p1, global::Com.Galvivo.Sdk.Highlevel.IdentityValidationToken p2);
	}
}
