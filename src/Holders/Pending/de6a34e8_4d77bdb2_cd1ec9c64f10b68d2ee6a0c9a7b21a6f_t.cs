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
    internal sealed class TypeHandleHelper062
    {
        internal static RuntimeTypeHandle GetTypeHandle06()
        {
            return typeof(HandleTarget06).TypeHandle;
        }
    }
    internal sealed class TypeHandleHelper072
    {
        internal static RuntimeTypeHandle GetTypeHandle07()
        {
            return typeof(HandlerBase).TypeHandle;
        }
    }
    internal sealed class TypeHandleHelper142
    {
        internal static RuntimeTypeHandle GetTypeHandle14()
        {
            return typeof(HandleTarget14).TypeHandle;
        }
    }
    internal sealed class CastTarget44Caster
    {
        internal static ITriggerDefinition CastToCastTarget44(object value)
        {
            return (ITriggerDefinition)value;
        }
    }
    internal sealed class TypeHandleHelper45
    {
        internal static RuntimeTypeHandle GetTypeHandle45()
        {
            return typeof(HandleTarget45).TypeHandle;
        }
    }
    internal sealed class CastTarget50Caster
    {
        internal static INamed CastToCastTarget50(object value)
        {
            return (INamed)value;
        }
    }
    internal sealed class TypeHandleHelper53
    {
        internal static RuntimeTypeHandle GetTypeHandle53()
        {
            return typeof(HandleTarget53).TypeHandle;
        }
    }
    internal sealed class TypeHandleHelper58
    {
        internal static RuntimeTypeHandle GetTypeHandle58()
        {
            return typeof(HandleTarget58).TypeHandle;
        }
    }
    internal sealed class TypeHandleHelper61
    {
        internal static RuntimeTypeHandle GetTypeHandle61()
        {
            return typeof(HandleTarget61).TypeHandle;
        }
    }
    internal sealed class CastTarget62Caster
    {
        internal static IDualFlagPair CastToCastTarget62(object value)
        {
            return (IDualFlagPair)value;
        }
    }
    internal sealed class TypeHandleHelper75
    {
        internal static RuntimeTypeHandle GetTypeHandle75()
        {
            return typeof(HandleTarget75).TypeHandle;
        }
    }
    internal sealed class TypeHandleHelper79
    {
        internal static RuntimeTypeHandle GetTypeHandle79()
        {
            return typeof(HandleTarget79).TypeHandle;
        }
    }
    internal sealed class TypeHandleHelper88
    {
        internal static RuntimeTypeHandle GetTypeHandle88()
        {
            return typeof(HandleTarget88).TypeHandle;
        }
    }
    internal sealed class TypeHandleHelper90
    {
        internal static RuntimeTypeHandle GetTypeHandle90()
        {
            return typeof(HandleTarget90).TypeHandle;
        }
    }
    internal sealed class CastTarget94TryCaster
    {
        internal static CastTarget94 TryCastToCastTarget94(object value)
        {
            return value as CastTarget94;
        }
    }
    internal sealed class CastTarget95Caster
    {
        internal static HandlerBase CastToCastTarget95(object value)
        {
            return (HandlerBase)value;
        }
    }
    internal sealed class TypeHandleHelper99
    {
        internal static RuntimeTypeHandle GetTypeHandle99()
        {
            return typeof(HandleTarget99).TypeHandle;
        }
    }
}
