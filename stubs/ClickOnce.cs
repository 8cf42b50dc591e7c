// Stand-in for System.Deployment.Application (ClickOnce), which Mono lacks. It is compiled in
// place of the real assembly off Windows and behaves like a program started from its folder:
// it is not network-deployed, so there is no current deployment to ask for updates.
using System;

namespace System.Deployment.Application
{
    public class ApplicationDeployment
    {
        private ApplicationDeployment()
        {
        }

        public static bool IsNetworkDeployed
        {
            get { return false; }
        }

        public static ApplicationDeployment CurrentDeployment
        {
            get { throw new InvalidDeploymentException("Application is not network-deployed."); }
        }

        public Version CurrentVersion
        {
            get { throw new InvalidDeploymentException("Application is not network-deployed."); }
        }

        public UpdateCheckInfo CheckForDetailedUpdate()
        {
            throw new InvalidDeploymentException("Application is not network-deployed.");
        }

        public bool Update()
        {
            throw new InvalidDeploymentException("Application is not network-deployed.");
        }
    }

    public class UpdateCheckInfo
    {
        public bool UpdateAvailable { get; private set; }
        public bool IsUpdateRequired { get; private set; }
        public Version MinimumRequiredVersion { get; private set; }
    }

    public class DeploymentDownloadException : Exception
    {
    }

    public class InvalidDeploymentException : Exception
    {
        public InvalidDeploymentException(string message) : base(message)
        {
        }
    }
}
