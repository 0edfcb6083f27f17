/*
 * Exposes a Java enum of login error values to .NET by reading each constant, its code and its
 * message through JNI. Every static property, the Errcode and Errmsg getters, ValueOf and Values
 * look up their field or method through the shared _members descriptor, which ties the Java class
 * name to this managed type. Each JNI call returns a local reference, and the code passes it to
 * GetObject, GetString or GetArray with TransferLocalRef, so converting the result also frees the
 * reference. Managed wrappers are built only through the internal (IntPtr, JniHandleOwnership)
 * constructor, never by user code. Nothing is cached here beyond what _members holds, so every
 * property read is a fresh JNI call.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Lanverix.Logincenter.Model
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.lanverix.logincenter.model']/class[@name='LoginCenterErrcodeEnum']"
	[global::Android.Runtime.Register ("com/lanverix/logincenter/model/LoginCenterErrcodeEnum", DoNotGenerateAcw=true)]
	public sealed class LoginCenterErrcodeEnum : global::Java.Lang.Enum {
		// Metadata.xml XPath field reference: path="/api/package[@name='com.lanverix.logincenter.model']/class[@name='LoginCenterErrcodeEnum']/field[@name='ACCOUNT_LOCKED']"
		[Register ("ACCOUNT_LOCKED")]
		public static Com.Lanverix.Logincenter.Model.LoginCenterErrcodeEnum AccountLocked {
			get {
				// GetObjectValue takes the Java field name, a dot and the field's type descriptor,
				// reads that static field through _members and returns a JNI local reference.
				// TransferLocalRef tells GetObject to take that reference and release it after
				// wrapping, so repeated reads do not pile up local references. GetObject returns
				// an existing managed peer if one is registered for the Java object, and otherwise
				// builds one through the internal constructor below. A wrong name or descriptor
				// fails only at runtime, as a Java field-lookup error, not at compile time.
				return global::Java.Lang.Object.GetObject<global::Com.Lanverix.Logincenter.Model.LoginCenterErrcodeEnum> (_members.StaticFields.GetObjectValue ("ACCOUNT_LOCKED.Lcom/lanverix/logincenter/model/LoginCenterErrcodeEnum;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.lanverix.logincenter.model']/class[@name='LoginCenterErrcodeEnum']/field[@name='ADA_ALL_NOT_BIND']"
		[Register ("ADA_ALL_NOT_BIND")]
		public static Com.Lanverix.Logincenter.Model.LoginCenterErrcodeEnum AdaAllNotBind {
			get {
				// The .NET property name can be changed freely, but the Register attribute and the
				// string passed to GetObjectValue must both keep the Java spelling, here
				// ADA_ALL_NOT_BIND.
				return global::Java.Lang.Object.GetObject<global::Com.Lanverix.Logincenter.Model.LoginCenterErrcodeEnum> (_members.StaticFields.GetObjectValue ("ADA_ALL_NOT_BIND.Lcom/lanverix/logincenter/model/LoginCenterErrcodeEnum;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.lanverix.logincenter.model']/class[@name='LoginCenterErrcodeEnum']/field[@name='ADA_BLACK_LIST']"
		[Register ("ADA_BLACK_LIST")]
		public static Com.Lanverix.Logincenter.Model.LoginCenterErrcodeEnum AdaBlackList {
			get {
				// If the Java class has not been initialized when one of these properties is first
				// read, the JVM runs its static initializer, which creates every constant at once,
				// not just this one.
				return global::Java.Lang.Object.GetObject<global::Com.Lanverix.Logincenter.Model.LoginCenterErrcodeEnum> (_members.StaticFields.GetObjectValue ("ADA_BLACK_LIST.Lcom/lanverix/logincenter/model/LoginCenterErrcodeEnum;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.lanverix.logincenter.model']/class[@name='LoginCenterErrcodeEnum']/field[@name='ADA_INVALID']"
		[Register ("ADA_INVALID")]
		public static Com.Lanverix.Logincenter.Model.LoginCenterErrcodeEnum AdaInvalid {
			get {
				// Each read repeats the JNI field access, so code that checks the same value many
				// times, for example inside a loop, can keep the result in a local.
				return global::Java.Lang.Object.GetObject<global::Com.Lanverix.Logincenter.Model.LoginCenterErrcodeEnum> (_members.StaticFields.GetObjectValue ("ADA_INVALID.Lcom/lanverix/logincenter/model/LoginCenterErrcodeEnum;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.lanverix.logincenter.model']/class[@name='LoginCenterErrcodeEnum']/field[@name='ADA_INVALID_SPONSOR_NUMBER']"
		[Register ("ADA_INVALID_SPONSOR_NUMBER")]
		public static Com.Lanverix.Logincenter.Model.LoginCenterErrcodeEnum AdaInvalidSponsorNumber {
			get {
				// Java creates each enum constant exactly once, so two reads of this property
				// refer to the same Java object, and comparing Name() or Ordinal() of a returned
				// value against this one is a dependable test.
				return global::Java.Lang.Object.GetObject<global::Com.Lanverix.Logincenter.Model.LoginCenterErrcodeEnum> (_members.StaticFields.GetObjectValue ("ADA_INVALID_SPONSOR_NUMBER.Lcom/lanverix/logincenter/model/LoginCenterErrcodeEnum;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.lanverix.logincenter.model']/class[@name='LoginCenterErrcodeEnum']/field[@name='ADA_MASTER_NOT_BIND']"
		[Register ("ADA_MASTER_NOT_BIND")]
		public static Com.Lanverix.Logincenter.Model.LoginCenterErrcodeEnum AdaMasterNotBind {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Lanverix.Logincenter.Model.LoginCenterErrcodeEnum> (_members.StaticFields.GetObjectValue ("ADA_MASTER_NOT_BIND.Lcom/lanverix/logincenter/model/LoginCenterErrcodeEnum;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.lanverix.logincenter.model']/class[@name='LoginCenterErrcodeEnum']/field[@name='ADA_NOT_BIND']"
		[Register ("ADA_NOT_BIND")]
		public static Com.Lanverix.Logincenter.Model.LoginCenterErrcodeEnum AdaNotBind {
			get {
				// These properties are not compile-time constants, so they cannot be C# switch
				// case labels; a switch on the Name() string, such as case "ADA_NOT_BIND", works
				// instead.
				return global::Java.Lang.Object.GetObject<global::Com.Lanverix.Logincenter.Model.LoginCenterErrcodeEnum> (_members.StaticFields.GetObjectValue ("ADA_NOT_BIND.Lcom/lanverix/logincenter/model/LoginCenterErrcodeEnum;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.lanverix.logincenter.model']/class[@name='LoginCenterErrcodeEnum']/field[@name='ADA_SPOUSE_NOT_BIND']"
		[Register ("ADA_SPOUSE_NOT_BIND")]
		public static Com.Lanverix.Logincenter.Model.LoginCenterErrcodeEnum AdaSpouseNotBind {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Lanverix.Logincenter.Model.LoginCenterErrcodeEnum> (_members.StaticFields.GetObjectValue ("ADA_SPOUSE_NOT_BIND.Lcom/lanverix/logincenter/model/LoginCenterErrcodeEnum;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.lanverix.logincenter.model']/class[@name='LoginCenterErrcodeEnum']/field[@name='COMMON']"
		[Register ("COMMON")]
		public static Com.Lanverix.Logincenter.Model.LoginCenterErrcodeEnum Common {
			get {
				// Name() on the returned value gives the Java spelling, so Common.Name() yields
				// "COMMON", which is the string ValueOf expects, not the property name Common.
				return global::Java.Lang.Object.GetObject<global::Com.Lanverix.Logincenter.Model.LoginCenterErrcodeEnum> (_members.StaticFields.GetObjectValue ("COMMON.Lcom/lanverix/logincenter/model/LoginCenterErrcodeEnum;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.lanverix.logincenter.model']/class[@name='LoginCenterErrcodeEnum']/field[@name='DELETE_BY_ELMEDEX_REMARK']"
		[Register ("DELETE_BY_ELMEDEX_REMARK")]
		public static Com.Lanverix.Logincenter.Model.LoginCenterErrcodeEnum DeleteByElmedexRemark {
			get {
				// As in every property here, the descriptor after the dot names this same class,
				// because each constant's field type is the enum type itself.
				return global::Java.Lang.Object.GetObject<global::Com.Lanverix.Logincenter.Model.LoginCenterErrcodeEnum> (_members.StaticFields.GetObjectValue ("DELETE_BY_ELMEDEX_REMARK.Lcom/lanverix/logincenter/model/LoginCenterErrcodeEnum;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.lanverix.logincenter.model']/class[@name='LoginCenterErrcodeEnum']/field[@name='DELETE_BY_DIST_REMARK']"
		[Register ("DELETE_BY_DIST_REMARK")]
		public static Com.Lanverix.Logincenter.Model.LoginCenterErrcodeEnum DeleteByDistRemark {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Lanverix.Logincenter.Model.LoginCenterErrcodeEnum> (_members.StaticFields.GetObjectValue ("DELETE_BY_DIST_REMARK.Lcom/lanverix/logincenter/model/LoginCenterErrcodeEnum;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.lanverix.logincenter.model']/class[@name='LoginCenterErrcodeEnum']/field[@name='EXPIRY_MEMBER_TEMPORARY']"
		[Register ("EXPIRY_MEMBER_TEMPORARY")]
		public static Com.Lanverix.Logincenter.Model.LoginCenterErrcodeEnum ExpiryMemberTemporary {
			get {
				// Ordinal() on the result gives the value's place in the Java declaration, which
				// the order of the properties in this class does not reveal.
				return global::Java.Lang.Object.GetObject<global::Com.Lanverix.Logincenter.Model.LoginCenterErrcodeEnum> (_members.StaticFields.GetObjectValue ("EXPIRY_MEMBER_TEMPORARY.Lcom/lanverix/logincenter/model/LoginCenterErrcodeEnum;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.lanverix.logincenter.model']/class[@name='LoginCenterErrcodeEnum']/field[@name='INVALID_ADA']"
		[Register ("INVALID_ADA")]
		public static Com.Lanverix.Logincenter.Model.LoginCenterErrcodeEnum InvalidAda {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Lanverix.Logincenter.Model.LoginCenterErrcodeEnum> (_members.StaticFields.GetObjectValue ("INVALID_ADA.Lcom/lanverix/logincenter/model/LoginCenterErrcodeEnum;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.lanverix.logincenter.model']/class[@name='LoginCenterErrcodeEnum']/field[@name='INVALID_MEMBER_STATUS']"
		[Register ("INVALID_MEMBER_STATUS")]
		public static Com.Lanverix.Logincenter.Model.LoginCenterErrcodeEnum InvalidMemberStatus {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Lanverix.Logincenter.Model.LoginCenterErrcodeEnum> (_members.StaticFields.GetObjectValue ("INVALID_MEMBER_STATUS.Lcom/lanverix/logincenter/model/LoginCenterErrcodeEnum;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.lanverix.logincenter.model']/class[@name='LoginCenterErrcodeEnum']/field[@name='INVALID_PASSWORD']"
		[Register ("INVALID_PASSWORD")]
		public static Com.Lanverix.Logincenter.Model.LoginCenterErrcodeEnum InvalidPassword {
			get {
				// The code and message text for this value come from the Java object, so reading
				// InvalidPassword.Errmsg costs a second JNI call on top of this field read.
				return global::Java.Lang.Object.GetObject<global::Com.Lanverix.Logincenter.Model.LoginCenterErrcodeEnum> (_members.StaticFields.GetObjectValue ("INVALID_PASSWORD.Lcom/lanverix/logincenter/model/LoginCenterErrcodeEnum;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.lanverix.logincenter.model']/class[@name='LoginCenterErrcodeEnum']/field[@name='IS_NOT_LEGAL']"
		[Register ("IS_NOT_LEGAL")]
		public static Com.Lanverix.Logincenter.Model.LoginCenterErrcodeEnum IsNotLegal {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Lanverix.Logincenter.Model.LoginCenterErrcodeEnum> (_members.StaticFields.GetObjectValue ("IS_NOT_LEGAL.Lcom/lanverix/logincenter/model/LoginCenterErrcodeEnum;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.lanverix.logincenter.model']/class[@name='LoginCenterErrcodeEnum']/field[@name='IS_NOT_LEGAL_PHONE_NUMBER']"
		[Register ("IS_NOT_LEGAL_PHONE_NUMBER")]
		public static Com.Lanverix.Logincenter.Model.LoginCenterErrcodeEnum IsNotLegalPhoneNumber {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Lanverix.Logincenter.Model.LoginCenterErrcodeEnum> (_members.StaticFields.GetObjectValue ("IS_NOT_LEGAL_PHONE_NUMBER.Lcom/lanverix/logincenter/model/LoginCenterErrcodeEnum;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.lanverix.logincenter.model']/class[@name='LoginCenterErrcodeEnum']/field[@name='IS_NOT_NULL']"
		[Register ("IS_NOT_NULL")]
		public static Com.Lanverix.Logincenter.Model.LoginCenterErrcodeEnum IsNotNull {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Lanverix.Logincenter.Model.LoginCenterErrcodeEnum> (_members.StaticFields.GetObjectValue ("IS_NOT_NULL.Lcom/lanverix/logincenter/model/LoginCenterErrcodeEnum;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.lanverix.logincenter.model']/class[@name='LoginCenterErrcodeEnum']/field[@name='IS_NOT_NULL_ADA']"
		[Register ("IS_NOT_NULL_ADA")]
		public static Com.Lanverix.Logincenter.Model.LoginCenterErrcodeEnum IsNotNullAda {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Lanverix.Logincenter.Model.LoginCenterErrcodeEnum> (_members.StaticFields.GetObjectValue ("IS_NOT_NULL_ADA.Lcom/lanverix/logincenter/model/LoginCenterErrcodeEnum;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.lanverix.logincenter.model']/class[@name='LoginCenterErrcodeEnum']/field[@name='IS_NOT_NULL_CHANNEL_ID']"
		[Register ("IS_NOT_NULL_CHANNEL_ID")]
		public static Com.Lanverix.Logincenter.Model.LoginCenterErrcodeEnum IsNotNullChannelId {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Lanverix.Logincenter.Model.LoginCenterErrcodeEnum> (_members.StaticFields.GetObjectValue ("IS_NOT_NULL_CHANNEL_ID.Lcom/lanverix/logincenter/model/LoginCenterErrcodeEnum;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.lanverix.logincenter.model']/class[@name='LoginCenterErrcodeEnum']/field[@name='IS_NOT_NULL_PASSWORD']"
		[Register ("IS_NOT_NULL_PASSWORD")]
		public static Com.Lanverix.Logincenter.Model.LoginCenterErrcodeEnum IsNotNullPassword {
			get {
				// Every getter follows this same shape, so a new constant needs a copy of this
				// pattern in which the Register name and the field string are changed together.
				return global::Java.Lang.Object.GetObject<global::Com.Lanverix.Logincenter.Model.LoginCenterErrcodeEnum> (_members.StaticFields.GetObjectValue ("IS_NOT_NULL_PASSWORD.Lcom/lanverix/logincenter/model/LoginCenterErrcodeEnum;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.lanverix.logincenter.model']/class[@name='LoginCenterErrcodeEnum']/field[@name='IS_NOT_NULL_PHONE_NUMBER']"
		[Register ("IS_NOT_NULL_PHONE_NUMBER")]
		public static Com.Lanverix.Logincenter.Model.LoginCenterErrcodeEnum IsNotNullPhoneNumber {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Lanverix.Logincenter.Model.LoginCenterErrcodeEnum> (_members.StaticFields.GetObjectValue ("IS_NOT_NULL_PHONE_NUMBER.Lcom/lanverix/logincenter/model/LoginCenterErrcodeEnum;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.lanverix.logincenter.model']/class[@name='LoginCenterErrcodeEnum']/field[@name='IS_NOT_NULL_SMSCODE']"
		[Register ("IS_NOT_NULL_SMSCODE")]
		public static Com.Lanverix.Logincenter.Model.LoginCenterErrcodeEnum IsNotNullSmscode {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Lanverix.Logincenter.Model.LoginCenterErrcodeEnum> (_members.StaticFields.GetObjectValue ("IS_NOT_NULL_SMSCODE.Lcom/lanverix/logincenter/model/LoginCenterErrcodeEnum;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.lanverix.logincenter.model']/class[@name='LoginCenterErrcodeEnum']/field[@name='IS_NOT_PHONENUMBER_ISNOTLEGAL']"
		[Register ("IS_NOT_PHONENUMBER_ISNOTLEGAL")]
		public static Com.Lanverix.Logincenter.Model.LoginCenterErrcodeEnum IsNotPhonenumberIsnotlegal {
			get {
				// Names that look alike, such as IsNotLegalPhoneNumber and
				// IsNotPhonenumberIsnotlegal, are separate Java fields, and each getter reads only
				// the field spelled in its own string.
				return global::Java.Lang.Object.GetObject<global::Com.Lanverix.Logincenter.Model.LoginCenterErrcodeEnum> (_members.StaticFields.GetObjectValue ("IS_NOT_PHONENUMBER_ISNOTLEGAL.Lcom/lanverix/logincenter/model/LoginCenterErrcodeEnum;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.lanverix.logincenter.model']/class[@name='LoginCenterErrcodeEnum']/field[@name='LOGIN_BFOA']"
		[Register ("LOGIN_BFOA")]
		public static Com.Lanverix.Logincenter.Model.LoginCenterErrcodeEnum LoginBfoa {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Lanverix.Logincenter.Model.LoginCenterErrcodeEnum> (_members.StaticFields.GetObjectValue ("LOGIN_BFOA.Lcom/lanverix/logincenter/model/LoginCenterErrcodeEnum;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.lanverix.logincenter.model']/class[@name='LoginCenterErrcodeEnum']/field[@name='LOGIN_FOA']"
		[Register ("LOGIN_FOA")]
		public static Com.Lanverix.Logincenter.Model.LoginCenterErrcodeEnum LoginFoa {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Lanverix.Logincenter.Model.LoginCenterErrcodeEnum> (_members.StaticFields.GetObjectValue ("LOGIN_FOA.Lcom/lanverix/logincenter/model/LoginCenterErrcodeEnum;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.lanverix.logincenter.model']/class[@name='LoginCenterErrcodeEnum']/field[@name='LOGIN_FOA_NO_PASSWORD']"
		[Register ("LOGIN_FOA_NO_PASSWORD")]
		public static Com.Lanverix.Logincenter.Model.LoginCenterErrcodeEnum LoginFoaNoPassword {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Lanverix.Logincenter.Model.LoginCenterErrcodeEnum> (_members.StaticFields.GetObjectValue ("LOGIN_FOA_NO_PASSWORD.Lcom/lanverix/logincenter/model/LoginCenterErrcodeEnum;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.lanverix.logincenter.model']/class[@name='LoginCenterErrcodeEnum']/field[@name='LOGIN_PFOA']"
		[Register ("LOGIN_PFOA")]
		public static Com.Lanverix.Logincenter.Model.LoginCenterErrcodeEnum LoginPfoa {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Lanverix.Logincenter.Model.LoginCenterErrcodeEnum> (_members.StaticFields.GetObjectValue ("LOGIN_PFOA.Lcom/lanverix/logincenter/model/LoginCenterErrcodeEnum;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.lanverix.logincenter.model']/class[@name='LoginCenterErrcodeEnum']/field[@name='LOGIN_PFOA_INVALID']"
		[Register ("LOGIN_PFOA_INVALID")]
		public static Com.Lanverix.Logincenter.Model.LoginCenterErrcodeEnum LoginPfoaInvalid {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Lanverix.Logincenter.Model.LoginCenterErrcodeEnum> (_members.StaticFields.GetObjectValue ("LOGIN_PFOA_INVALID.Lcom/lanverix/logincenter/model/LoginCenterErrcodeEnum;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.lanverix.logincenter.model']/class[@name='LoginCenterErrcodeEnum']/field[@name='LOGIN_PLACE_HOLDER']"
		[Register ("LOGIN_PLACE_HOLDER")]
		public static Com.Lanverix.Logincenter.Model.LoginCenterErrcodeEnum LoginPlaceHolder {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Lanverix.Logincenter.Model.LoginCenterErrcodeEnum> (_members.StaticFields.GetObjectValue ("LOGIN_PLACE_HOLDER.Lcom/lanverix/logincenter/model/LoginCenterErrcodeEnum;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.lanverix.logincenter.model']/class[@name='LoginCenterErrcodeEnum']/field[@name='NOT_LAST_ADA']"
		[Register ("NOT_LAST_ADA")]
		public static Com.Lanverix.Logincenter.Model.LoginCenterErrcodeEnum NotLastAda {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Lanverix.Logincenter.Model.LoginCenterErrcodeEnum> (_members.StaticFields.GetObjectValue ("NOT_LAST_ADA.Lcom/lanverix/logincenter/model/LoginCenterErrcodeEnum;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.lanverix.logincenter.model']/class[@name='LoginCenterErrcodeEnum']/field[@name='NOT_LAST_ID_CARD']"
		[Register ("NOT_LAST_ID_CARD")]
		public static Com.Lanverix.Logincenter.Model.LoginCenterErrcodeEnum NotLastIdCard {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Lanverix.Logincenter.Model.LoginCenterErrcodeEnum> (_members.StaticFields.GetObjectValue ("NOT_LAST_ID_CARD.Lcom/lanverix/logincenter/model/LoginCenterErrcodeEnum;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.lanverix.logincenter.model']/class[@name='LoginCenterErrcodeEnum']/field[@name='NO_BINDER_ADA']"
		[Register ("NO_BINDER_ADA")]
		public static Com.Lanverix.Logincenter.Model.LoginCenterErrcodeEnum NoBinderAda {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Lanverix.Logincenter.Model.LoginCenterErrcodeEnum> (_members.StaticFields.GetObjectValue ("NO_BINDER_ADA.Lcom/lanverix/logincenter/model/LoginCenterErrcodeEnum;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.lanverix.logincenter.model']/class[@name='LoginCenterErrcodeEnum']/field[@name='NO_BINDER_PFOA']"
		[Register ("NO_BINDER_PFOA")]
		public static Com.Lanverix.Logincenter.Model.LoginCenterErrcodeEnum NoBinderPfoa {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Lanverix.Logincenter.Model.LoginCenterErrcodeEnum> (_members.StaticFields.GetObjectValue ("NO_BINDER_PFOA.Lcom/lanverix/logincenter/model/LoginCenterErrcodeEnum;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.lanverix.logincenter.model']/class[@name='LoginCenterErrcodeEnum']/field[@name='SERVER_BUSY']"
		[Register ("SERVER_BUSY")]
		public static Com.Lanverix.Logincenter.Model.LoginCenterErrcodeEnum ServerBusy {
			get {
				// ValueOf("SERVER_BUSY") resolves to the same Java constant as this property,
				// while ValueOf("ServerBusy") fails because Java matches the exact field name.
				return global::Java.Lang.Object.GetObject<global::Com.Lanverix.Logincenter.Model.LoginCenterErrcodeEnum> (_members.StaticFields.GetObjectValue ("SERVER_BUSY.Lcom/lanverix/logincenter/model/LoginCenterErrcodeEnum;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.lanverix.logincenter.model']/class[@name='LoginCenterErrcodeEnum']/field[@name='SMSCODE_ISEXPIRE']"
		[Register ("SMSCODE_ISEXPIRE")]
		public static Com.Lanverix.Logincenter.Model.LoginCenterErrcodeEnum SmscodeIsexpire {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Lanverix.Logincenter.Model.LoginCenterErrcodeEnum> (_members.StaticFields.GetObjectValue ("SMSCODE_ISEXPIRE.Lcom/lanverix/logincenter/model/LoginCenterErrcodeEnum;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.lanverix.logincenter.model']/class[@name='LoginCenterErrcodeEnum']/field[@name='SMSCODE_ISINCORRECT']"
		[Register ("SMSCODE_ISINCORRECT")]
		public static Com.Lanverix.Logincenter.Model.LoginCenterErrcodeEnum SmscodeIsincorrect {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Lanverix.Logincenter.Model.LoginCenterErrcodeEnum> (_members.StaticFields.GetObjectValue ("SMSCODE_ISINCORRECT.Lcom/lanverix/logincenter/model/LoginCenterErrcodeEnum;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.lanverix.logincenter.model']/class[@name='LoginCenterErrcodeEnum']/field[@name='WECHAT_LOGIN_NOT_EXIST']"
		[Register ("WECHAT_LOGIN_NOT_EXIST")]
		public static Com.Lanverix.Logincenter.Model.LoginCenterErrcodeEnum WechatLoginNotExist {
			get {
				// Values() and ValueOf ask the Java side directly, so they reach every constant
				// the Java class defines, whether or not a property for it exists here.
				return global::Java.Lang.Object.GetObject<global::Com.Lanverix.Logincenter.Model.LoginCenterErrcodeEnum> (_members.StaticFields.GetObjectValue ("WECHAT_LOGIN_NOT_EXIST.Lcom/lanverix/logincenter/model/LoginCenterErrcodeEnum;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Hides the base class_ref and returns this class's own jclass handle from the peer type
		/// that _members resolved; the reference belongs to _members, so callers must not delete
		/// it.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// _members finds the Java class by its JNI name when needed and handles every static
		/// field, static method and instance method lookup in this class, keyed by the
		/// name-and-signature strings used in the getters. The JNI name must match the Java class
		/// exactly, and typeof(LoginCenterErrcodeEnum) ties it to this managed type.
		/// </summary>
		static readonly JniPeerMembers _members =
			new XAPeerMembers (@"com/lanverix/logincenter/model/LoginCenterErrcodeEnum", typeof (LoginCenterErrcodeEnum));

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Returning the shared descriptor means the runtime and this class use the same class
			// and member IDs for instances of this type.
			get { return _members; }
		}

		/// <summary>
		/// The base binding code compares ThresholdType with an instance's runtime type to choose
		/// between a virtual and a non-virtual Java call; because this class is sealed, the two
		/// always match, so calls are made virtually on the Java object.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// GetObject and GetArray wrap an existing Java reference through this constructor. The
		/// transfer argument says whether the wrapper takes over the given reference, as
		/// TransferLocalRef does everywhere in this class, or must make its own. Because the
		/// constructor is internal, user code cannot create values, in line with Java, where enum
		/// constants cannot be instantiated.
		/// </summary>
		internal LoginCenterErrcodeEnum (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}


		public unsafe string Errcode {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.lanverix.logincenter.model']/class[@name='LoginCenterErrcodeEnum']/method[@name='getErrcode' and count(parameter)=0]"
			[Register ("getErrcode", "()Ljava/lang/String;", "")]
			get {
				// The id is the Java method name, a dot and its JNI signature, here no parameters
				// and a String return; it must match getErrcode on the Java side exactly.
				const string __id = "getErrcode.()Ljava/lang/String;";
				// InvokeAbstractObjectMethod makes a virtual call on this instance with no
				// arguments, which is why null is passed, and returns a local reference to the
				// Java string.
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
				// GetString copies the Java string into a .NET string and, because of
				// TransferLocalRef, deletes the local reference; a null Java result gives null.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		public unsafe string Errmsg {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.lanverix.logincenter.model']/class[@name='LoginCenterErrcodeEnum']/method[@name='getErrmsg' and count(parameter)=0]"
			[Register ("getErrmsg", "()Ljava/lang/String;", "")]
			get {
				// Follows the same call pattern as Errcode but calls getErrmsg, so the code and
				// message of one value always come from the same Java object.
				const string __id = "getErrmsg.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lanverix.logincenter.model']/class[@name='LoginCenterErrcodeEnum']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("valueOf", "(Ljava/lang/String;)Lcom/lanverix/logincenter/model/LoginCenterErrcodeEnum;", "")]
		public static unsafe global::Com.Lanverix.Logincenter.Model.LoginCenterErrcodeEnum ValueOf (string name)
		{
			// NewString creates a Java string local reference for name; a null name gives a zero
			// handle, so the Java valueOf receives null and throws.
			IntPtr native_name = JNIEnv.NewString (name);
			try {
				const string __id = "valueOf.(Ljava/lang/String;)Lcom/lanverix/logincenter/model/LoginCenterErrcodeEnum;";
			// One JNI argument slot is allocated on the stack and is valid only during this call,
			// which is why the method is marked unsafe.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (native_name);
			// For an unknown name such as "ServerBusy", Java throws IllegalArgumentException,
			// which reaches .NET as a Java exception from this call; a known name such as
			// "SERVER_BUSY" returns that constant.
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Lanverix.Logincenter.Model.LoginCenterErrcodeEnum> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Runs even when the Java call throws, so the local reference for name is always
				// released.
				JNIEnv.DeleteLocalRef (native_name);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.lanverix.logincenter.model']/class[@name='LoginCenterErrcodeEnum']/method[@name='values' and count(parameter)=0]"
		[Register ("values", "()[Lcom/lanverix/logincenter/model/LoginCenterErrcodeEnum;", "")]
		public static unsafe global::Com.Lanverix.Logincenter.Model.LoginCenterErrcodeEnum[] Values ()
		{
			// The signature says values() takes no arguments and returns an array of this enum
			// type.
			const string __id = "values.()[Lcom/lanverix/logincenter/model/LoginCenterErrcodeEnum;";
			// In Java, values() returns a new copy of the constant array on each call, so changing
			// the result cannot alter the enum.
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
			// GetArray builds a managed array by wrapping each element as LoginCenterErrcodeEnum
			// and, through TransferLocalRef, frees the Java array reference. The elements come in
			// Java declaration order, which matches Ordinal(), not in the order of the properties
			// above.
			return (global::Com.Lanverix.Logincenter.Model.LoginCenterErrcodeEnum[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Lanverix.Logincenter.Model.LoginCenterErrcodeEnum));
		}

	}
}
