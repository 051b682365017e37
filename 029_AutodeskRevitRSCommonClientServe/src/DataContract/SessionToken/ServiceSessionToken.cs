using System.ServiceModel;
using System.Runtime.Serialization;

#pragma warning disable 1591

namespace Autodesk.Revit.RS.Common.ClientServer.DataContract.SessionToken
{
    [DataContract(Name = "ServiceSessionToken", Namespace = Autodesk.Revit.RS.Common.ClientServer.DataContract.SessionToken.Customer.NamespaceConst)]
    [KnownType(typeof(ServiceModelSessionToken))]
    public class ServiceSessionToken : global::System.IComparable<ServiceSessionToken>
    {
        [DataMember(Name = "TenantGUID")]
        public string TenantGUID = string.Empty;
        [DataMember(Name = "AccountGUID")]
        public string AccountGUID = string.Empty;
        [DataMember(Name = "ProjectGUID")]
        public string ProjectGUID = string.Empty;
        [DataMember(Name = "ProductInformation")]
        public string ProductInformation = string.Empty;

        public ServiceSessionToken() {}

        public ServiceSessionToken(string strUserName, string strSSO_UserName, string strSSO_AccessToken, string machineName, string operationGUID)
        {
            UserName = new Autodesk.Revit.RS.Common.ClientServer.DataContract.Model.UserName(strUserName);
            SSO_UserName = new Autodesk.Revit.RS.Common.ClientServer.DataContract.Model.UserName(
                string.IsNullOrWhiteSpace( strSSO_UserName ) ? string.Empty : strSSO_UserName);
            SSO_AccessToken = string.IsNullOrWhiteSpace( strSSO_AccessToken ) ? string.Empty : strSSO_AccessToken;
            ClientMachineName = machineName;
            OperationGUID = operationGUID;
        }

        public ServiceSessionToken(string strUserName, string strSSO_UserName, string strSSO_AccessToken, string machineName, string operationGUID, string tenantGUID, string accountGUID, string projectGUID) :
            this(strUserName, strSSO_UserName, strSSO_AccessToken, machineName, operationGUID)
        {
            TenantGUID = tenantGUID;
            AccountGUID = accountGUID;
            ProjectGUID = projectGUID;
        }
        [DataMember(Name = "UserName")]
        public Autodesk.Revit.RS.Common.ClientServer.DataContract.Model.UserName UserName { get; set; }

        [DataMember(Name = "SSO_UserName")]
        public Autodesk.Revit.RS.Common.ClientServer.DataContract.Model.UserName SSO_UserName { get; set; }
        [DataMember(Name = "SSO_AccessToken")]
        public string SSO_AccessToken { get; set; }
        [DataMember(Name = "ClientMachineName")]
        public string ClientMachineName { get; set; }
        [DataMember(Name = "OperationGUID")]
        public string OperationGUID { get; set; }
        #region IComparable<ServiceSessionToken>

        /// <summary>
        /// Compares the current object with another object of the same type.
        /// </summary>
        /// <returns>
        /// A value that indicates the relative order of the objects being compared. The return value has these meanings:
        /// Value Meaning
        /// Less than zero
        /// This object is less than the other parameter.
        /// Zero
        /// This object is equal to other.
        /// Greater than zero
        /// This object is greater than other.
        /// </returns>
        /// <param name="other">An object to compare with this object.</param>
        public int CompareTo(ServiceSessionToken other)
        {
            if (ReferenceEquals(other, null))
            {
                return 1;
            }

            return UserName.CompareTo(other.UserName);
        }
        #endregion // IComparable<ServiceSessionToken>

        #region Overrides

        /// <summary>
        /// Determines whether the specified <see cref="object"/> is equal to the current <see cref="object"/>.
        /// </summary>
        /// <param name="obj">The <see cref="object"/> to compare with the current <see cref="object"/>.</param>
        /// <returns>
        /// true if the specified <see cref="object"/> is equal to the current <see cref="object"/>; otherwise, false.
        /// </returns>
        public override bool Equals(object obj)
        {
            var objAsServiceSessionToken = obj as ServiceSessionToken;
            return !ReferenceEquals(objAsServiceSessionToken, null)
                   && UserName.Equals(objAsServiceSessionToken.UserName)
                ;
        }

        /// <summary>
        /// Serves as a hash function for a particular type.
        /// </summary>
        /// <returns>
        /// A hash code for the current <see cref="object"/>.
        /// </returns>
        public override int GetHashCode()
        {
            return UserName.GetHashCode();
        }

        public override string ToString()
        {
            return string.Format("ServiceSessionToken(SSO_UserName: {0}, Operation GUID: {1}, Tenant GUID: {2}, Account GUID: {3}, Project GUID: {4})", 
                SSO_UserName, OperationGUID, TenantGUID, AccountGUID, ProjectGUID);
        }

        #endregion // Overrides
    }
	
    [DataContract(Name = "ServiceModelSessionToken", Namespace = Autodesk.Revit.RS.Common.ClientServer.DataContract.SessionToken.Customer.NamespaceConst)]
    public class ServiceModelSessionToken : ServiceSessionToken
    {
        public ServiceModelSessionToken() { }
        public ServiceModelSessionToken(Autodesk.Revit.RS.Common.ClientServer.DataContract.Model.ModelIdentity modelIdentity, string strUserName, string strSSO_UserName, string strSSO_AccessToken, string machineName, string operationGUID)
            : this(modelIdentity, strUserName, strSSO_UserName, strSSO_AccessToken, machineName, operationGUID, string.Empty, string.Empty, string.Empty)
        { }
        public ServiceModelSessionToken(Autodesk.Revit.RS.Common.ClientServer.DataContract.Model.ModelIdentity modelIdentity, string strUserName, string strSSO_UserName, string strSSO_AccessToken, string machineName, string operationGUID, string tenantGUID, string accountGUID, string projectGUID) :
            base(strUserName, strSSO_UserName, strSSO_AccessToken, machineName, operationGUID, tenantGUID, accountGUID, projectGUID)
        {
            ModelIdentity = modelIdentity;
            LocalCopyGUID = string.Empty;
        }
        [DataMember(Name = "ModelIdentity")]
        public Autodesk.Revit.RS.Common.ClientServer.DataContract.Model.ModelIdentity ModelIdentity { get; set; }
        [DataMember(Name = "LocalCopyGUID")]
        public string LocalCopyGUID { get; set; }
        public Autodesk.Revit.RS.Common.ClientServer.DataContract.Model.ModelLocation ModelLocation { get; set; }

        #region IComparable<ServiceModelSessionToken>

        /// <summary>
        /// Compares the current object with another object of the same type.
        /// </summary>
        /// <returns>
        /// A value that indicates the relative order of the objects being compared. The return value has these meanings:
        /// Value Meaning
        /// Less than zero
        /// This object is less than the other parameter.
        /// Zero
        /// This object is equal to other.
        /// Greater than zero
        /// This object is greater than other.
        /// </returns>
        /// <param name="other">An object to compare with this object.</param>
        public int CompareTo(ServiceModelSessionToken other)
        {
            if (ReferenceEquals(other, null))
            {
                return 1;
            }

            int cmpRes = ModelIdentity.CompareTo(other.ModelIdentity);
            if (cmpRes == 0)
            {
                cmpRes = LocalCopyGUID.CompareTo(other.LocalCopyGUID);
                if (cmpRes == 0)
                {
                    cmpRes = base.CompareTo(other);
                }
            }
            return cmpRes;
        }
        #endregion // IComparable<ServiceModelSessionToken>

        #region Overrides

        /// <summary>
        /// Determines whether the specified <see cref="object"/> is equal to the current <see cref="object"/>.
        /// </summary>
        /// <param name="obj">The <see cref="object"/> to compare with the current <see cref="object"/>.</param>
        /// <returns>
        /// true if the specified <see cref="object"/> is equal to the current <see cref="object"/>; otherwise, false.
        /// </returns>
        public override bool Equals(object obj)
        {
            var objAsServiceModelSessionToken = obj as ServiceModelSessionToken;
            return !ReferenceEquals(objAsServiceModelSessionToken, null)
                && ModelIdentity.Equals(objAsServiceModelSessionToken.ModelIdentity)
                && LocalCopyGUID.Equals(objAsServiceModelSessionToken.LocalCopyGUID)
                && base.Equals(objAsServiceModelSessionToken)
                ;
        }

        /// <summary>
        /// Serves as a hash function for a particular type.
        /// </summary>
        /// <returns>
        /// A hash code for the current <see cref="object"/>.
        /// </returns>
        public override int GetHashCode()
        {
            return ModelIdentity.GetHashCode() * 99 + LocalCopyGUID.GetHashCode() * 9 + base.GetHashCode();
        }

        public override string ToString()
        {
            return string.Format("ServiceModelSessionToken(Model Identity: {0}, Local Copy GUID: {1}, {2})", 
                ModelIdentity.ToString(), LocalCopyGUID, base.ToString());
        }
        #endregion // Overrides
    }

    [MessageContract]
    public class SessionTokenRequestMessage
    {
        [MessageHeader(Name = "SessionToken", Namespace = Autodesk.Revit.RS.Common.ClientServer.DataContract.SessionToken.Customer.NamespaceConst)]
        public ServiceSessionToken SessionToken { get; set; }

        public SessionTokenRequestMessage() {}

        public override string ToString()
        {
            return string.Format("SessionTokenRequestMessage(SessionToken={0})", 
                this.SessionToken == null ? string.Empty : this.SessionToken.ToString());
        }

    }
} // end of namespace Autodesk.Revit.RS.Common.ClientServer.DataContract.SessionToken

#pragma warning restore 1591
