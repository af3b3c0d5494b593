using System;
using System.Reflection;

namespace Ox.Sys.OxServices.Contracts
{
    /// <summary>
    /// Represent the info of an Ox WebService method. 
    /// Attention it's valid only if
    /// MethodInfo return true to IsPublic.
    /// WebMethodAttribute at true to the state enabled.
    /// </summary>
    /// <mprivate>
    public interface IOxWSMethodInfos : _IOxWSMemberInfo ,IOxIdMethodInfo
    {
        /// <summary>
        /// Implement a WSObject controller with capacity to manage
        /// multi Oxd functionalities
        /// </summary>
        bool MultiOxId { get; }

        /// <summary>
        /// knows if the MultiOxID functionalitie is implmented the OxId of the webServices.
        /// This two values is fixed by a relation tabe in the dictionnary, since the dictionary of webservice
        /// and it can dnotes and duplicated Ox id in two methods.
        /// Retours a liste of OxID used by the methods 
        /// </summary>
        IOxIdMethodInfo[] OxIds { get; }

        /// <summary>
        /// Reférence the parent web services
        /// </summary>
        IOxWSInfos WebServiceInfos { get; }

        /// <summary>
        /// Returns the MethodInfo or Method Reflection .net
        /// </summary>
        MethodInfo WSMethodInfo { get; }

        /// <summary>
        /// Returns a single string based on the Oxd. It is the oxid.string
        /// Entails the implmentation of the oxidString ifpossile otherwise
        /// convert the tab onto a concatenation string sperated by coma.
        /// </summary>
        string[] OxIdentifierArray { get; }

        /// <summary>
        /// Returns a single string based on the Oxd. It is the oxidString
        /// If the method contains NO Oxid, IT James the oxIDString
        /// a concatenation string sperated by coma.
        /// if it contains is more of TRUE it will return the matching string 
        /// of the first oxID,.
        /// </summary>
        string OxIdentifierString { get; }

        /// <summary>
        /// Determines if the method call contains the oxIdentifier.
        /// Is based on the value : OxidentifierString and the proposed attributes.
        /// @See MultiOxId what makes it possible to work on several oxIndentifier
        /// Support results IDs containing parms.
        /// If MULTIOXID = true the efficiency of this methode is nulle and returns false
        /// </summary>
        bool Contains(Int32 oxId);
    }
}
