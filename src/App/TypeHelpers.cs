/*
 * Each class holds one static method that does a single typed operation and returns at once. The
 * operations are returning a RuntimeTypeHandle for a type, casting an object, allocating an array
 * of a requested length, reading an array's length, or writing a default value into a caller's
 * variable. No class has fields, so nothing is shared between them. No method calls another, so
 * callers may use them in any order. Each result depends only on the argument, or on the type
 * named in the code.
 */
using Microsoft.VisualBasic;


using System;
using System.Collections;
using System.Collections.Generic;
using Autodesk.Connectivity.WebServices;
using Microsoft.SharePoint;
using Microsoft.SharePoint.Client;
using Microsoft.VisualBasic;

namespace App
{
    /// <summary>
    /// Type.GetTypeFromHandle turns the returned handle back into a Type, so a caller gets the Type
    /// without searching for it by a name string.
    /// </summary>
    internal sealed class ListTypeHelper
    {
        internal static RuntimeTypeHandle GetListHandle()
        {
            return typeof(List).TypeHandle;
        }
    }
    internal sealed class TypeHandleHelper022
    {
        internal static RuntimeTypeHandle GetTypeHandle02()
        {
            // The typeof target is bound when the code is compiled, so this call cannot fail at
            // run time for lack of a matching type name.
            return typeof(FolderPickerControl).TypeHandle;
        }
    }
    internal sealed class DictionaryCaster05
    {
        /// <summary>
        /// A direct cast returns null for null input. A Dictionary&lt;string, string&gt; throws
        /// InvalidCastException, because generic classes are not variant in their type arguments.
        /// </summary>
        internal static Dictionary<string, object> CastToDictionary05(object value)
        {
            return (Dictionary<string, object>)value;
        }
    }
    internal sealed class DateTimeResetter
    {
        /// <summary>
        /// The new value goes through ref into the caller's own local or field. Afterwards its
        /// Ticks is zero.
        /// </summary>
        internal static void ResetDateTime(ref DateTime value)
        {
            value = default(DateTime);
        }
    }
    internal sealed class ObfuscatedArrayFactory04
    {
        /// <summary>
        /// A new array of reference type has every slot null. A value of 0 gives an empty array,
        /// and a negative value throws OverflowException. The other array factories below follow
        /// the same rule for length.
        /// </summary>
        internal static Microsoft.Win32.TaskScheduler.TaskFolder[] CreateArrayOf04(int value)
        {
            return new Microsoft.Win32.TaskScheduler.TaskFolder[value];
        }
    }
    internal sealed class NullableIntResetter
    {
        /// <summary>
        /// After the call the caller's variable has HasValue false, and reading its Value would
        /// throw InvalidOperationException.
        /// </summary>
        internal static void ResetNullableInt(ref int? value)
        {
            value = default(int?);
        }
    }
    internal sealed class DescriptionAttributeCaster
    {
        /// <summary>
        /// With as, both null input and an object that is not a DescriptionAttribute (or a subclass
        /// of it) return null rather than throwing, so callers must test the result for null.
        /// </summary>
        internal static System.ComponentModel.DescriptionAttribute TryCastToDescriptionAttribute(object value)
        {
            return value as System.ComponentModel.DescriptionAttribute;
        }
    }
    internal sealed class ObjectArrayFactory
    {
        /// <summary>
        /// For example, 3 gives an array of three null slots that the caller fills in itself.
        /// </summary>
        internal static object[] CreateObjectArray(int value)
        {
            return new object[value];
        }
    }
    internal sealed class StringArrayCounter
    {
        internal static int CountOfStrings(string[] value)
        {
            // This returns Length directly, so a null array throws NullReferenceException instead
            // of counting as zero.
            return value.Length;
        }
    }
    internal sealed class NameConverter
    {
        internal static string ConvertToName(ComValueRef value)
        {
            // The result comes entirely from the static ComValueRef.GetName, and this method only
            // passes the argument on.
            return ComValueRef.GetName(value);
        }
    }
    internal sealed class TypeHandleHelper152
    {
        internal static RuntimeTypeHandle GetTypeHandle15()
        {
            return typeof(MappingDialog).TypeHandle;
        }
    }
    internal sealed class TypeHandleHelper162
    {
        internal static RuntimeTypeHandle GetTypeHandle16()
        {
            return typeof(Resources2).TypeHandle;
        }
    }
    internal sealed class MethodItemTypeHelper
    {
        internal static RuntimeTypeHandle GetMethodItemHandle()
        {
            // Like the other log4net helpers below, this hands back a handle to a log4net type
            // rather than the Type object itself.
            return typeof(log4net.Core.MethodItem).TypeHandle;
        }
    }
    internal sealed class LoggerRepositoryTypeHelper
    {
        internal static RuntimeTypeHandle GetLoggerRepositoryHandle()
        {
            return typeof(log4net.Repository.ILoggerRepository).TypeHandle;
        }
    }
    internal sealed class ManagementObjectCaster
    {
        internal static System.Management.ManagementObject CastToManagementObject(object value)
        {
            // Any object that is not a ManagementObject or derived from it throws
            // InvalidCastException, while null passes through as null.
            return (System.Management.ManagementObject)value;
        }
    }
    internal sealed class GuidStringPairResetter
    {
        internal static void ResetGuidStringPair(ref KeyValuePair<Guid, string> value)
        {
            // After the reset, the pair's Key is the default Guid and its Value is null.
            value = default(KeyValuePair<Guid, string>);
        }
    }
    internal sealed class TypeHandleHelper23
    {
        internal static RuntimeTypeHandle GetTypeHandle23()
        {
            return typeof(IIntegrationExtension).TypeHandle;
        }
    }
    internal sealed class WebBrowserEventsTypeHelper
    {
        internal static RuntimeTypeHandle GetWebBrowserEventsHandle()
        {
            return typeof(Talnelia.Bluebeam.IWebBrowserEvents2).TypeHandle;
        }
    }
    internal sealed class XmlNodeCaster
    {
        internal static System.Xml.XmlNode CastToXmlNode(object value)
        {
            // Any XmlNode subclass, such as XmlElement or XmlAttribute, is accepted.
            // XmlElementCaster further down throws for those other node kinds.
            return (System.Xml.XmlNode)value;
        }
    }
    internal sealed class DescriptionAttributeArrayCaster
    {
        internal static System.ComponentModel.DescriptionAttribute[] CastToDescriptionAttributes(object value)
        {
            // Array covariance lets an array whose element type derives from DescriptionAttribute
            // pass. An object[] throws InvalidCastException even if every element is an attribute.
            return (System.ComponentModel.DescriptionAttribute[])value;
        }
    }
    internal sealed class SynchronizeInvokeCaster
    {
        internal static System.ComponentModel.ISynchronizeInvoke TryCastToSynchronizeInvoke(object value)
        {
            // The object's class only has to implement the interface for the as test to succeed.
            // Otherwise the result is null.
            return value as System.ComponentModel.ISynchronizeInvoke;
        }
    }
    internal sealed class AuthorizationTokenTypeHelper
    {
        internal static RuntimeTypeHandle GetAuthorizationTokenHandle()
        {
            return typeof(Talnelia.Bim360.Forge.TalneliaOAuthServiceReference.AuthorizationToken).TypeHandle;
        }
    }
    internal sealed class ByteArrayFactory
    {
        internal static byte[] CreateByteArray(int value)
        {
            // The new bytes are all zero, so 4 gives an array of four zero bytes.
            return new byte[value];
        }
    }
    internal sealed class HierarchyTypeHelper
    {
        internal static RuntimeTypeHandle GetHierarchyHandle()
        {
            return typeof(log4net.Repository.Hierarchy.Hierarchy).TypeHandle;
        }
    }
    internal sealed class CastTarget38Caster
    {
        internal static IComBinding TryCastToCastTarget38(object value)
        {
            // This returns null both for null input and for an object that does not implement
            // IComBinding.
            return value as IComBinding;
        }
    }
    internal sealed class NetworkInterfaceCounter
    {
        internal static UIntPtr CountOfNetworkInterfaces(System.Net.NetworkInformation.NetworkInterface[] value)
        {
            // Length is never negative, so the uint cast keeps its value: a five-element array
            // gives a UIntPtr of 5. A null array throws NullReferenceException. The other UIntPtr
            // counters below work the same way.
            return new UIntPtr((uint)value.Length);
        }
    }
    internal sealed class LoggerTypeHelper
    {
        internal static RuntimeTypeHandle GetLoggerHandle()
        {
            return typeof(log4net.Repository.Hierarchy.Logger).TypeHandle;
        }
    }
    internal sealed class FileCaster
    {
        /// <summary>
        /// The target type has to be the object's runtime type or one of its bases, or an
        /// InvalidCastException is thrown.
        /// </summary>
        internal static Talnelia.Bim360.Field.File CastToFile(object value)
        {
            return (Talnelia.Bim360.Field.File)value;
        }
    }
    internal sealed class EnumerableCaster
    {
        internal static System.Collections.IEnumerable CastToEnumerable(object value)
        {
            // A string passes this cast, because string implements IEnumerable, and enumerating it
            // yields its chars.
            return (System.Collections.IEnumerable)value;
        }
    }
    internal sealed class EnumerableTryCaster
    {
        internal static System.Collections.IEnumerable TryCastToEnumerable(object value)
        {
            // This is the non-throwing form of EnumerableCaster: an int gives null here, where the
            // cast above would throw.
            return value as System.Collections.IEnumerable;
        }
    }
    internal sealed class ControlTupleArrayFactory
    {
        internal static Tuple<System.Windows.Forms.Control, string>[] CreateControlTupleArray(int value)
        {
            // The slots hold null, not empty tuples, so each must be assigned before any Item1 or
            // Item2 is read.
            return new Tuple<System.Windows.Forms.Control, string>[value];
        }
    }
    internal sealed class ArgumentInfoArrayFactory
    {
        internal static Microsoft.CSharp.RuntimeBinder.CSharpArgumentInfo[] CreateArgumentInfoArray(int value)
        {
            // The array starts empty of entries: every slot is null until the caller stores
            // CSharpArgumentInfo objects in it.
            return new Microsoft.CSharp.RuntimeBinder.CSharpArgumentInfo[value];
        }
    }
    internal sealed class StringDictionaryTryCaster
    {
        internal static Dictionary<string, string> TryCastToStringDictionary(object value)
        {
            // A Dictionary<string, object> gives null here, for the same reason of invariance
            // noted at CastToDictionary05.
            return value as Dictionary<string, string>;
        }
    }
    internal sealed class TypeHandleHelper59
    {
        internal static RuntimeTypeHandle GetTypeHandle59()
        {
            return typeof(SourceFileInfo).TypeHandle;
        }
    }
    internal sealed class TypeHandleHelper60
    {
        internal static RuntimeTypeHandle GetTypeHandle60()
        {
            return typeof(BrandBanner2).TypeHandle;
        }
    }
    internal sealed class DataGridViewCaster
    {
        internal static System.Windows.Forms.DataGridView CastToDataGridView(object value)
        {
            // Any DataGridView subclass is accepted, and any other control throws
            // InvalidCastException.
            return (System.Windows.Forms.DataGridView)value;
        }
    }
    internal sealed class DocumentOperationResultCounter
    {
        internal static UIntPtr CountOfDocumentOperationResults(Talnelia.Viewpoint.Soap.DocumentService.OperationResult[] value)
        {
            // DocumentService.OperationResult and RevisionService.OperationResult are separate
            // types, so each needs its own counter.
            return new UIntPtr((uint)value.Length);
        }
    }
    internal sealed class DirectoryOptionsResetter
    {
        internal static void ResetDirectoryOptions(ref Alphaleonis.Win32.Filesystem.DirectoryEnumerationOptions? value)
        {
            // After the call the variable holds no enum value, and HasValue is false.
            value = default(Alphaleonis.Win32.Filesystem.DirectoryEnumerationOptions?);
        }
    }
    internal sealed class RootLoggerTypeHelper
    {
        internal static RuntimeTypeHandle GetRootLoggerHandle()
        {
            return typeof(log4net.Repository.Hierarchy.RootLogger).TypeHandle;
        }
    }
    internal sealed class LevelArrayCounter
    {
        internal static UIntPtr CountOfLevels(log4net.Core.Level[] value)
        {
            return new UIntPtr((uint)value.Length);
        }
    }
    internal sealed class StackFrameItemArrayFactory
    {
        /// <summary>
        /// Whether the slots start null or zeroed depends on whether StackFrameItem is a class or a
        /// struct.
        /// </summary>
        internal static log4net.Core.StackFrameItem[] CreateStackFrameItemArray(int value)
        {
            return new log4net.Core.StackFrameItem[value];
        }
    }
    internal sealed class CastTarget71ArrayCounter
    {
        /// <summary>
        /// Counts an IComBinding array; CastTarget38Caster handles a single element of the same
        /// interface.
        /// </summary>
        internal static UIntPtr CountOfCastTarget71(IComBinding[] value)
        {
            return new UIntPtr((uint)value.Length);
        }
    }
    internal sealed class PropertiesDictionaryTryCaster
    {
        internal static log4net.Util.PropertiesDictionary TryCastToPropertiesDictionary(object value)
        {
            // This gives null for a non-matching object, so a caller can probe a value without
            // catching exceptions.
            return value as log4net.Util.PropertiesDictionary;
        }
    }
    internal sealed class DbDataParameterCaster
    {
        internal static System.Data.IDbDataParameter CastToDbDataParameter(object value)
        {
            // The object's class only has to implement IDbDataParameter; any object that does not
            // implement it throws InvalidCastException.
            return (System.Data.IDbDataParameter)value;
        }
    }
    internal sealed class ConvertFromTypeHelper
    {
        internal static RuntimeTypeHandle GetConvertFromHandle()
        {
            return typeof(log4net.Util.TypeConverters.IConvertFrom).TypeHandle;
        }
    }
    internal sealed class RevisionOperationResultCounter
    {
        internal static UIntPtr CountOfRevisionOperationResults(Talnelia.Viewpoint.Soap.RevisionService.OperationResult[] value)
        {
            return new UIntPtr((uint)value.Length);
        }
    }
    internal sealed class FlagsAttributeTypeHelper
    {
        internal static RuntimeTypeHandle GetFlagsAttributeHandle()
        {
            // FlagsAttribute is the attribute that marks an enum as a bit field, and this returns
            // that attribute type's handle.
            return typeof(FlagsAttribute).TypeHandle;
        }
    }
    internal sealed class ObjectRendererCaster
    {
        internal static log4net.ObjectRenderer.IObjectRenderer CastToObjectRenderer(object value)
        {
            // Any object that does not implement IObjectRenderer makes the cast throw
            // InvalidCastException.
            return (log4net.ObjectRenderer.IObjectRenderer)value;
        }
    }
    internal sealed class XmlElementCaster
    {
        internal static System.Xml.XmlElement CastToXmlElement(object value)
        {
            // Stricter than CastToXmlNode: an XmlAttribute or XmlText throws here.
            return (System.Xml.XmlElement)value;
        }
    }
    internal sealed class TreeNodeCaster
    {
        internal static System.Windows.Forms.TreeNode CastToTreeNode(object value)
        {
            return (System.Windows.Forms.TreeNode)value;
        }
    }
    internal sealed class WorkstationStatisticsCaster
    {
        internal static Alphaleonis.Win32.Network.WorkstationStatisticsInfo CastToWorkstationStatisticsInfo(object value)
        {
            // A WorkstationStatisticsInfo held as object must match exactly or derive from the
            // target, or the cast fails.
            return (Alphaleonis.Win32.Network.WorkstationStatisticsInfo)value;
        }
    }
    internal sealed class HttpWebResponseCaster
    {
        internal static System.Net.HttpWebResponse CastToHttpWebResponse(object value)
        {
            // A WebResponse of another kind, such as one for a file: URI, throws
            // InvalidCastException here.
            return (System.Net.HttpWebResponse)value;
        }
    }
    internal sealed class DeletionMessageRequestArrayFactory
    {
        internal static Talnelia.Viewpoint.Soap.DocumentService.DeletionMessageRequestSingle[] CreateDeletionMessageRequestArray(int value)
        {
            // Allocated arrays start with default slots, and the caller must fill each one before
            // sending.
            return new Talnelia.Viewpoint.Soap.DocumentService.DeletionMessageRequestSingle[value];
        }
    }
    internal sealed class AppenderArrayCaster
    {
        internal static log4net.Appender.IAppender[] CastToAppenderArray(object value)
        {
            // Array covariance applies, so an array of a class that implements IAppender casts,
            // but an object[] does not.
            return (log4net.Appender.IAppender[])value;
        }
    }
    internal sealed class ObjectTypeHelper
    {
        internal static RuntimeTypeHandle GetObjectHandle()
        {
            // typeof(object) is the root of every reference type, so this handle names the base of
            // all classes.
            return typeof(object).TypeHandle;
        }
    }
    internal sealed class ListItemExpressionArrayFactory
    {
        internal static System.Linq.Expressions.Expression<Func<ListItem, object>>[] CreateListItemExpressionArray(int value)
        {
            // The slots are null expressions that the caller must fill in before the array is
            // used.
            return new System.Linq.Expressions.Expression<Func<ListItem, object>>[value];
        }
    }
    internal sealed class GuidResetter
    {
        internal static void ResetNullableGuid(ref Guid? value)
        {
            // Leaves the caller's Guid? without a value.
            value = default(Guid?);
        }
    }
    internal sealed class AppenderCaster
    {
        internal static log4net.Appender.IAppender CastToAppender(object value)
        {
            return (log4net.Appender.IAppender)value;
        }
    }
    internal sealed class CastTarget97Caster
    {
        internal static StatusChangedHandler CastToCastTarget97(object value)
        {
            // A null input yields null only if StatusChangedHandler is a reference type. A wrong
            // type throws InvalidCastException.
            return (StatusChangedHandler)value;
        }
    }
    internal sealed class XmlRepositoryConfiguratorTryCaster
    {
        internal static log4net.Repository.IXmlRepositoryConfigurator TryCastToXmlRepositoryConfigurator(object value)
        {
            // Configurators that do not implement the interface return null rather than throwing.
            return value as log4net.Repository.IXmlRepositoryConfigurator;
        }
    }
    internal sealed class TypeHandleHelper100
    {
        internal static RuntimeTypeHandle GetTypeHandle100()
        {
            return typeof(ITaskCom).TypeHandle;
        }
    }
    internal sealed class RawLayoutTypeHelper
    {
        internal static RuntimeTypeHandle GetRawLayoutHandle()
        {
            return typeof(log4net.Layout.IRawLayout).TypeHandle;
        }
    }
    internal sealed class ControlArrayCounter
    {
        internal static UIntPtr CountOfControls(System.Windows.Forms.Control[] value)
        {
            // A control array of length 0 returns a UIntPtr of 0 rather than throwing.
            return new UIntPtr((uint)value.Length);
        }
    }
    internal sealed class LongArrayFactory
    {
        internal static long[] CreateLongArray(int value)
        {
            // The new longs are all zero, so 2 gives two zero entries.
            return new long[value];
        }
    }
    internal sealed class DesignerHostTypeHelper
    {
        internal static RuntimeTypeHandle GetDesignerHostHandle()
        {
            return typeof(System.ComponentModel.Design.IDesignerHost).TypeHandle;
        }
    }
    internal sealed class KeyValueStringPairCounter
    {
        internal static UIntPtr CountOfKeyValuePairs(KeyValuePair<string, string>[] value)
        {
            // The elements are structs, so the count includes default pairs with null Key and
            // Value.
            return new UIntPtr((uint)value.Length);
        }
    }
    internal sealed class CastTarget29Caster
    {
        internal static KeyValueEntry CastToCastTarget29(object value)
        {
            // The object must match KeyValueEntry, or the cast throws InvalidCastException.
            return (KeyValueEntry)value;
        }
    }
    internal sealed class NullableEnumResetter
    {
        internal static void ResetNullableEnum(ref NativeShareApi.ShareType? value)
        {
            // After the call the nullable ShareType has no value.
            value = default(NativeShareApi.ShareType?);
        }
    }
    internal sealed class WebServiceManagerTypeHelper
    {
        internal static RuntimeTypeHandle GetWebServiceManagerHandle()
        {
            // Its handle is for the Vault WebServiceManager class named in the
            // Autodesk.Connectivity.WebServicesTools namespace.
            return typeof(Autodesk.Connectivity.WebServicesTools.WebServiceManager).TypeHandle;
        }
    }
    internal sealed class PropInstArrayCounter
    {
        internal static UIntPtr CountOfPropInsts(PropInst[] value)
        {
            // The length of a PropInst array goes through the same uint path as the other
            // counters.
            return new UIntPtr((uint)value.Length);
        }
    }
    internal sealed class TypeHandleHelper74
    {
        internal static RuntimeTypeHandle GetTypeHandle74()
        {
            return typeof(UserConnectionIntegration).TypeHandle;
        }
    }
    internal sealed class TypeHandleHelper82
    {
        internal static RuntimeTypeHandle GetTypeHandle82()
        {
            return typeof(VaultServiceHelper).TypeHandle;
        }
    }
}
