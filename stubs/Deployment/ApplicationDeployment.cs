// Stand-in for the ClickOnce API System.Deployment.Application.ApplicationDeployment (and its
// InvalidDeploymentException), which Mono does not provide. The program is never ClickOnce
// deployed here: IsNetworkDeployed is false and CurrentDeployment throws
// InvalidDeploymentException, as the framework does for an application that is not deployed.
// The client must not also reference the framework's System.Deployment assembly.
using System;
using System.Runtime.Serialization;

namespace System.Deployment.Application
{
    public sealed class ApplicationDeployment
    {
        private ApplicationDeployment()
        {
        }

        /// <summary>Always false: not launched through ClickOnce.</summary>
        public static bool IsNetworkDeployed
        {
            get { return false; }
        }

        /// <summary>Always throws InvalidDeploymentException: not launched through ClickOnce.</summary>
        public static ApplicationDeployment CurrentDeployment
        {
            get
            {
                throw new InvalidDeploymentException(
                    "Application identity is not set: the application is not network deployed.");
            }
        }

        /// <summary>The address the application was started from (never reached: no instance exists).</summary>
        public Uri ActivationUri
        {
            get { return null; }
        }

        /// <summary>The address updates come from (never reached: no instance exists).</summary>
        public Uri UpdateLocation
        {
            get { return null; }
        }

        /// <summary>The deployed version (never reached: no instance exists).</summary>
        public Version CurrentVersion
        {
            get { return null; }
        }
    }

    [Serializable]
    public class InvalidDeploymentException : SystemException
    {
        public InvalidDeploymentException()
        {
        }

        public InvalidDeploymentException(string message)
            : base(message)
        {
        }

        public InvalidDeploymentException(string message, Exception innerException)
            : base(message, innerException)
        {
        }

        protected InvalidDeploymentException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }
}
