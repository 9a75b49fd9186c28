using System;

namespace App
{
	/// <summary>Marks a type whose members follow the null contracts written on them.</summary>
	[AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct | AttributeTargets.Interface, AllowMultiple = false)]
	internal sealed class TypeContractAttribute : Attribute
	{
	}

	/// <summary>Marks a collection whose items are never null.</summary>
	[AttributeUsage(AttributeTargets.All, AllowMultiple = false)]
	internal sealed class ItemContractAttribute : Attribute
	{
	}

	/// <summary>Marks a getter or value that can be null.</summary>
	[AttributeUsage(AttributeTargets.All, AllowMultiple = false)]
	internal sealed class GetterContractAttribute : Attribute
	{
	}
}
