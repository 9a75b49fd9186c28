namespace App
{
	internal static class LicenseDataHolder
	{
		internal static License Invoke(LicenseInfo info) { return info.License; }
	}

	internal static class InstanceHolder0094
	{
		internal static int Invoke(License license) { return license.LicenseId; }
	}

	internal static class Pebble2
	{
		internal static int Invoke(License license) { return license.ProductId; }
	}

	internal static class PloverHolder
	{
		internal static void Invoke(Activation activation, int value) { activation.LicenseId = value; }
	}

	internal static class ActivationFieldSetter
	{
		internal static void Invoke(Activation activation, int value) { activation.ProductId = value; }
	}

	internal static class SingletonHolder1005
	{
		internal static void Invoke(Activation activation, string value) { activation.MachineData = value; }
	}

	internal static class InstanceHolder713
	{
		internal static void Invoke(Activation activation, string value) { activation.MachineOsVersion = value; }
	}

	internal static class FixedAnchor
	{
		internal static void Invoke(Activation activation, string value) { activation.ActivatedOn = value; }
	}

	internal static class Holder71
	{
		internal static void Invoke(Activation activation, string value) { activation.LicenseKey = value; }
	}

	internal static class ActivationReader
	{
		internal static int Invoke(Activation activation) { return activation.ActivationId; }
	}

	internal static class SingletonHolder0193
	{
		internal static int Invoke(Activation activation) { return activation.ProductId; }
	}

	internal static class DualSlotHolder106
	{
		internal static string Invoke(Activation activation) { return activation.MachineData; }
	}

	internal static class InstanceHolder1025
	{
		internal static int Invoke(Activation activation) { return activation.LicenseId; }
	}

	internal static class SingletonHolder77
	{
		internal static string Invoke(Activation activation) { return activation.LicenseKey; }
	}

	internal static class QueueHolder
	{
		internal static void Invoke(MachineActivationInfo info, int value) { info.ProductId = value; }
	}

	internal static class Holder1022
	{
		internal static void Invoke(MachineActivationInfo info, string value) { info.MachineData = value; }
	}

	internal static class InstanceHolder040
	{
		internal static void Invoke(RegistrationDetails details, int value) { details.ActivationId = value; }
	}

	internal static class ServiceHolder088
	{
		internal static void Invoke(RegistrationDetails details, int value) { details.LicenseId = value; }
	}

	internal static class Holder120
	{
		internal static void Invoke(RegistrationDetails details, int value) { details.ProductId = value; }
	}

	internal static class ValueHolder005
	{
		internal static void Invoke(RegistrationDetails details, string value) { details.Company = value; }
	}

	internal static class RegistrationFieldSetter
	{
		internal static void Invoke(RegistrationDetails details, string value) { details.UserName = value; }
	}

	internal static class SingletonHolder412
	{
		internal static void Invoke(RegistrationDetails details, string value) { details.Email = value; }
	}

	internal static class IdentifierSetter
	{
		internal static void Invoke(RegistrationDetails details, string value) { details.MachineUserName = value; }
	}

	internal static class Holder131
	{
		internal static void Invoke(RegistrationDetails details, string value) { details.RegistrationTime = value; }
	}

	internal static class StateHolder20
	{
		internal static void Invoke(RegistrationDetails details, string value) { details.IntervalBase = value; }
	}

	internal static class DocumentHolder
	{
		internal static void Invoke(RegistrationDetails details, string value) { details.LicenseKey = value; }
	}

	internal static class RequestFieldSetter
	{
		internal static void Invoke(ProductActivationRequest request, string value) { request.ProductDescription = value; }
	}

	internal static class ProtectedSlotHolder117
	{
		internal static void Invoke(ProductActivationRequest request, string value) { request.ProductVersion = value; }
	}

	internal static class InstanceHolder73
	{
		internal static void Invoke(ProductActivationRequest request, string value) { request.HostVersion = value; }
	}

	internal static class ProtectedSlotHolder112
	{
		internal static string Invoke(SignedActivation signedActivation) { return signedActivation.ActivationData; }
	}

	internal static class IntArrayFactory
	{
		internal static int[] CreateArray(int length) { return new int[length]; }
	}

	internal static class UserPromptTupleArrayFactory
	{
		internal static System.Tuple<string, PromptMessages.UserPrompt>[] CreateArray(int length) { return new System.Tuple<string, PromptMessages.UserPrompt>[length]; }
	}

	internal static class ActionArrayFactory
	{
		internal static System.Action[] CreateArray(int length) { return new System.Action[length]; }
	}

	internal static class Sentinel077
	{
		internal static System.Collections.Generic.IEnumerator<System.Action> Invoke(System.Collections.Generic.IEnumerable<System.Action> actions) { return actions.GetEnumerator(); }
	}
}
