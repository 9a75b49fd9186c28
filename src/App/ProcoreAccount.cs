namespace App
{
    /// <summary>
    /// The signed-in Procore user (vapid/me).
    /// </summary>
    internal sealed class User2
    {
        public long id { get; set; }

        public string login { get; set; }

        public string name { get; set; }

        public long Id { get { return id; } }
    }

    /// <summary>
    /// A Procore project (vapid/projects).
    /// </summary>
    internal sealed class Project2
    {
        public long id { get; set; }

        public string name { get; set; }

        public string display_name { get; set; }

        public string project_number { get; set; }

        public bool active { get; set; }

        public long Id { get { return id; } }

        public string Name { get { return name; } }

        public bool IsActive { get { return active; } }
    }

    /// <summary>
    /// Logger of a class, for code that asks for one by the class it runs in.
    /// </summary>
    internal static class LogManager
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static Talnelia.Util.Logging.Logger GetCurrentClassLogger()
        {
            System.Type type = new System.Diagnostics.StackFrame(1, false).GetMethod().DeclaringType;
            return new Talnelia.Util.Logging.Logger(type);
        }

        internal static log4net.ILog GetLogger(string name)
        {
            return log4net.LogManager.GetLogger(System.Reflection.Assembly.GetExecutingAssembly(), name);
        }
    }
}

namespace Talnelia.Procore.TalneliaOAuthServiceReference
{
    /// <summary>
    /// A Procore token as the OAuth proxy service gives it.
    /// </summary>
    internal sealed class AuthorizationToken
    {
        public string AccessToken { get; set; }

        public string RefreshToken { get; set; }

        public string TokenType { get; set; }

        public int ExpiresIn { get; set; }

        public int CreatedAt { get; set; }
    }
}
