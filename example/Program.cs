/*
 * Shows what ChimeSettings makes of the raw file values: clamping, list splitting, built addresses
 * and decrypted secrets, then a save and a read-back. It then links entities only through
 * references and sets. Finally it prints the keys LINQ to SQL fills in and the pending change set.
 */
using System;
using System.Data.Linq;
using System.Data.SqlClient;
using Chime.Entities;
using Chime.Settings;

namespace Chime.Example
{
    /// <summary>
    /// Reads settings.config beside the program through ChimeSettings, saves one change, and
    /// tracks a few entities in a DataContext whose connection is never opened.
    /// </summary>
    public static class Program
    {
        public static void Main()
        {
            // The tests read a stored 5 as 10, the lowest value this setting allows.
            Console.WriteLine("Long poll interval (5 in the file, clamped): " + ChimeSettings.UI.LongPollInterval);
            Console.WriteLine("Additional recipients: " + string.Join(", ", ChimeSettings.Smtp.SmtpAdditionalRecipients));
            Console.WriteLine("Host name (custom DNS): " + ChimeSettings.WebServer.GetFQDN());
            Console.WriteLine("Chime URL: " + ChimeSettings.WebServer.GetChimeUrl());
            var connectionString = ChimeSettings.DB.GetConnectionString();
            // Prints the password in clear text after decryption.
            Console.WriteLine("Database user and decrypted password: " + connectionString.UserID + " / " + connectionString.Password);
            foreach (var connection in ChimeSettings.Directory.OnPremise.AdditionalADConnections.Values)
                Console.WriteLine("Extra directory connection: " + connection);

            // Within the 10 to 300 range the tests show, so it is kept as given.
            ChimeSettings.UI.LongPollInterval = 120;
            ChimeSettings.Save();
            Console.WriteLine("Saved longPollInterval 120 to settings.config; it now reads " + ChimeSettings.UI.LongPollInterval);

            // Creating the context and queuing inserts does not open the connection, and nothing
            // is submitted.
            var db = new DataContext(new SqlConnection(connectionString.ConnectionString));
            // Set by hand because the database normally makes this key on insert.
            var language = new Language { LanguagesID = 1 };
            var text = new TextResource { Name = "Default", AlertFooter = string.Empty, Language = language };
            var queueTexts = new QueueTextResource { QueueTextResourcesID = 2 };
            var queue = new Queue();
            // Adding through the set gives the queue its reference and the key 2.
            queueTexts.Queues.Add(queue);
            db.GetTable<TextResource>().InsertOnSubmit(text);
            // The queue is not queued itself; it joins the inserts because it is reached through
            // queueTexts.
            db.GetTable<QueueTextResource>().InsertOnSubmit(queueTexts);
            Console.WriteLine("Text resource LanguageID set by its language: " + text.LanguageID);
            Console.WriteLine("Queue QueueTextResourcesID set by its text resource: " + queue.QueueTextResourcesID);
            Console.WriteLine("Change set, nothing submitted: " + db.GetChangeSet());
        }
    }
}
