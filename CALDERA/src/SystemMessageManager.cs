
/*
 * Remembers the last message passed to ShowSystemMessage and shows it in a non-modal MessageBoxDIY
 * window placed manually.
 */
namespace CALDERA
{
    public static class SystemMessageManager
    {
        private static string SystemMessage { get; set; }


        public static string GetSystemMessage()
        {
            // Null until ShowSystemMessage first runs.
            return SystemMessage;
        }

        public static void ShowSystemMessage(string message)
        {
            SystemMessage = message;
            new MessageBoxDIY(message) { StartPosition = System.Windows.Forms.FormStartPosition.Manual }.Show();
        }
    }
}
