/*
 * Three extensions that configure a BasicHttpBinding the same way except for ReceiveTimeout: one
 * hour for the dialog, seven seconds for the CEA API and three seconds for CEA API calls made from
 * a user interface. Each sets Transport security when HTTPS is requested and none otherwise, and
 * returns the binding for chaining, leaving a null binding untouched.
 */
using System;
using System.Linq;
using System.ServiceModel; // http://msdn.microsoft.com/en-us/library/system.servicemodel(v=vs.110).aspx 
using System.ServiceModel.Channels; // http://msdn.microsoft.com/en-us/library/system.servicemodel.channels(v=vs.110).aspx 

namespace RunEnergySimulationLib {
    // used for connection from both RunEnergySimulationDialog and CEA Interface apps
    public static class XBasicHttpBinding {
        public static BasicHttpBinding ConfigureForRunEnergySimulationDialog (this BasicHttpBinding binding, bool bUseHttps) {
            if (binding != null) {
                // The chained assignment gives the message size limit, in bytes, and the string
                // content quota, in characters, the same 1,500,000,000, which still fits in an
                // int.
                binding.MaxReceivedMessageSize = binding.ReaderQuotas.MaxStringContentLength = 1500000000;
                binding.Security.Mode = bUseHttps ? BasicHttpSecurityMode.Transport : BasicHttpSecurityMode.None;
                binding.ReceiveTimeout = TimeSpan.FromHours(1.0);
            }
            return binding;
        }
        public static BasicHttpBinding ConfigureForCeaApi (this BasicHttpBinding binding, bool bUseHttps) {
            if (binding != null) {
                binding.MaxReceivedMessageSize = binding.ReaderQuotas.MaxStringContentLength = 1500000000;
                binding.Security.Mode = bUseHttps ? BasicHttpSecurityMode.Transport : BasicHttpSecurityMode.None;
                binding.ReceiveTimeout = TimeSpan.FromSeconds(7.0);
            }
            return binding;
        }
        public static BasicHttpBinding ConfigureForCeaApiFromUserInterface (this BasicHttpBinding binding, bool bUseHttps) {
            if (binding != null) {
                binding.MaxReceivedMessageSize = binding.ReaderQuotas.MaxStringContentLength = 1500000000;
                binding.Security.Mode = bUseHttps ? BasicHttpSecurityMode.Transport : BasicHttpSecurityMode.None;
                binding.ReceiveTimeout = TimeSpan.FromSeconds(3.0);
            }
            return binding;
        }
    }
}
