/*
 * Holds one session record as three plain text values (a session number, a date and a command
 * name), with no validation or conversion on get or set.
 */
using System;

namespace ActivationSoftware.Sessao
{
    public class PelrizoSessionRegister
    {
        private String numberSession;
        private String date;
        private String commandName;

        public PelrizoSessionRegister() { }

        public String NumberSession
        {
            get { return numberSession; }
            set { numberSession = value; }
        }

        public String Date
        {
            get { return date; }
            set { date = value; }
        }

        public String CommandName
        {
            get { return commandName; }
            set { commandName = value; }
        }
    }
}
