/*
 * Keeps a list of at most 100 six-digit session numbers, newest first, and stores it in list.nsf
 * as lines of "number;date;name". Instance() builds the single object on first use, and the
 * constructor loads the file at that point. generateNumberSession draws a random number and draws
 * again if that number is already in the list. It then has add() put the number at the front with
 * a timestamp and the command name, trim the list and rewrite the whole file.
 */
using ActivationSoftware;
using ActivationSoftware.Utils;
using System;
using System.Collections.Generic;

namespace ActivationSoftware.Sessao
{
    class NumberSession
    {
        //instancia
        private static NumberSession instance = null;

        //constantes
        private const String FILE_CONF = "list.nsf";

        //lista de registros
        private List<PelrizoSessionRegister> registers;


        //construtor
        private NumberSession()
        {
            // The list must exist before readFile runs, because readFile appends to it.
            registers = new List<PelrizoSessionRegister>();
            readFile();
        }


        //getInstancia
        public static NumberSession Instance()
        {
            // Only the first call builds the object and reads the file; later calls get the same
            // object back.
            if (instance == null)
                instance = new NumberSession();
            return instance;
        }


        //getLista
        public List<PelrizoSessionRegister> getRegisters()
        {
            // Returns the live list rather than a copy, so changes a caller makes go into the next
            // saveFile.
            return registers;
        }


        //gerar numero de sessao 
        public String generateNumberSession(String name)
        {
            // The seed is the current millisecond, 0 to 999. A retry seeded in the same
            // millisecond draws the same number again, so it only differs once the clock moves on.
            Random rdn = new Random(DateTime.Now.Millisecond);
            // Next(999999) gives 0 to 999998, so every result fits in six digits.
            String session = rdn.Next(999999).ToString();
            // For example, 4217 becomes "004217".
            session = Put0Left(session);
            String timestamp = generateTimestamp();

            // A collision is checked only against the stored records, at most 100 of them.
            if(find(session))
            {
               return generateNumberSession(name);
            }
            else
            {
                add(session, timestamp, name);
                return session;
            }

        }


        //gera timestamp
        private String generateTimestamp()
        {
            String year = Convert.ToString(DateTime.Now.Year);
            String month = Convert.ToString(DateTime.Now.Month);
            String day = Convert.ToString(DateTime.Now.Day);
            String hour = Convert.ToString(DateTime.Now.Hour);
            String minute = Convert.ToString(DateTime.Now.Minute);
            String second = Convert.ToString(DateTime.Now.Second);
            
            // The fields are not zero-padded, so month 3 and minute 7 are written as "3" and "7".
            return day + "/" + month + "/" + year + " " + hour + ":" + minute + ":" + second;
        }


        //find
        private bool find(String s)
        {
            for(int i = 0; i < registers.Count; i++)
            {
                if(s == registers[i].NumberSession)
                   return true; 
            }
            return false;
        }


        //add
        private Boolean add(String session, String timestamp, String name)
        {
            PelrizoSessionRegister reg = new PelrizoSessionRegister();
            reg.NumberSession = session;
            reg.Date = timestamp;
            reg.CommandName = name;

            // Inserting at index 0 keeps the newest first. With 101 entries, RemoveRange(100, 1)
            // drops only the oldest one.
            registers.Insert(0, reg);
            if(registers.Count > 100)
            {
                registers.RemoveRange(100, registers.Count-100);
            }
            // The whole list is rewritten to the file on every add.
            saveFile();
  
            return true;
        }


        //Insere 0 a esquerda de uma string
        private String Put0Left(String s)
        {
            while(s.Length < 6)
                s = "0" + s;
            return s;
        }


        //Ler File
        private void readFile()
        {
            try
            {
                String[] cs;
                PelrizoSessionRegister reg;
                // Any exception from reading or parsing is swallowed, which leaves the list empty
                // or partly filled.
                List<String> file = FileUtils.ReadFile(FILE_CONF);

                for (int i = 0; i < file.Count; i++)
                {
                    cs = file[i].Split(';');
                    // A line is loaded only if it has exactly three fields, so a name containing
                    // ';' is dropped when the file is next read.
                    if (cs.Length == 3)
                    {
                        reg = new PelrizoSessionRegister();
                        reg.NumberSession = cs[0];
                        reg.Date = cs[1];
                        reg.CommandName = cs[2];
                        registers.Add(reg);
                    }
                }

            }
            catch(Exception)
            { 
                
            }
        }


        //Salvar File
        private void saveFile()
        {
            List<String> file = new List<String>();
            
            for (int i = 0; i < registers.Count; i++)
            {
                file.Add(registers[i].NumberSession + ";" +
                    registers[i].Date + ";" + registers[i].CommandName);
            }

            try
            {
                // A failed save is ignored, and the list in memory stays as it is.
                FileUtils.SaveFile(FILE_CONF, file);
            }
            catch(Exception)
            {
                
            }
        }
    }
}
