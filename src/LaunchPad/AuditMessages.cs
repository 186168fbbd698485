/*
 * Holds numeric audit codes for sign-on, failed login, login exception, logoff and application
 * start, numbered 1821001 to 1821005.
 */
namespace LaunchPad
{
	public static class AuditMessages
	{
		public static int AUDIT_LAUNCHPAD_USER_VALIDATED = 1821001;
		public static int AUDIT_LAUNCHPAD_LOGIN_FAILED = 1821002;
		public static int AUDIT_SECURITY_LOGIN_EXECPTION = 1821003;
		public static int AUDIT_SECURITY_USERLOGGEDOFF = 1821004;
		public static int AUDIT_SECURITY_APPLICATIONSTART = 1821005;
	}
}
