using System;
using System.Collections.Generic;
using System.Text;

namespace CaltanorWindowDotNet
{
    public partial class CaltanorApplicationDataDotNet
    {
        /// <summary>
        /// Starts the engine's application session: the engine makes and initialises its application
        /// record (read from the ini file named, or the engine's own when empty); the mouse control
        /// table, the command catalogue and the modeller are then taken from the engine.
        /// </summary>
        public unsafe CaltanorApplicationDataDotNet(long hInst, string iniFileName, int startOptions, bool openConsole)
        {
            sbyte* nativeIniFileName = null;
            StringToUtf8Dup(iniFileName, &nativeIniFileName);
            m_CaltanorAppData = Module1.CaltanorInitApplication((void*)hInst, nativeIniFileName, startOptions, openConsole);
            Module1.free(nativeIniFileName);

            for (int i = 0; i < 12; i++)
            {
                m_ManagedMouseControl[i].MouseMessage = m_CaltanorAppData->MouseControl[i].MouseMessage;
                m_ManagedMouseControl[i].KeyPressed = m_CaltanorAppData->MouseControl[i].KeyPressed;
                m_ManagedMouseControl[i].RalrenixCommand = m_CaltanorAppData->MouseControl[i].RalrenixCommand;
            }

            m_CommandIDInformation = new Dictionary<int, CommandInfoDef>();
            m_CommandNameInformation = new Dictionary<string, CommandInfoDef>();
            int commandCount = 0;
            CaltanorCommandDefRec* commandTable = Module1.CaltanorGetCommandTable(&commandCount);
            for (int i = 0; i < commandCount; i++)
            {
                CaltanorCommandDefRec* command = &commandTable[i];
                CommandInfoDef commandInfo = new CommandInfoDef(command->id, Utf8ToString(command->name), Utf8ToString(command->title),
                                                                Utf8ToString(command->menuContext), (GarraTro.EnumCaltanorEntityTypesDotNet)command->type);
                m_CommandIDInformation[commandInfo.CommandID] = commandInfo;
                m_CommandNameInformation[commandInfo.CommandName] = commandInfo;
            }

            if (m_CaltanorAppData->ModellerIsValid)
            {
                m_Modeller = new GarraTro.CaltanorModellerInterfaceDotNet(m_CaltanorAppData->Modeller);
            }
        }

        /// <summary>Copies a string as UTF-8 into memory of the C runtime (freed with free) and stores its address.</summary>
        private static unsafe void StringToUtf8Dup(string value, sbyte** target)
        {
            int size = Encoding.UTF8.GetByteCount(value ?? "") + 1;
            sbyte* copy = (sbyte*)Module1.malloc((ulong)size);
            StringToRecordText(value, copy, size);
            *target = copy;
        }

        /// <summary>Copies a string as UTF-8 into a text field of the record, cut to the field's size.</summary>
        private static unsafe void StringToRecordText(string value, sbyte* target, int size)
        {
            byte[] bytes = Encoding.UTF8.GetBytes(value ?? "");
            int upb = Math.Min(bytes.Length, size - 1);
            for (int i = 0; i < upb; i++)
            {
                target[i] = (sbyte)bytes[i];
            }
            target[upb] = 0;
        }

        private static unsafe string Utf8ToString(sbyte* text)
        {
            if (text == null) return "";
            int length = 0;
            while (text[length] != 0) length++;
            return new string(text, 0, length, Encoding.UTF8);
        }

        public unsafe string AppDataPath
        {
            get
            {
                return new string(&(m_CaltanorAppData->AppDataPath[0]));
            }
        }

        /// <summary>The engine's answer to the last command string (e.g. the selection).</summary>
        public unsafe string ResultString
        {
            get
            {
                return Utf8ToString(m_CaltanorAppData->ResultString);
            }
        }

        public unsafe string ErrorString
        {
            set
            {
                if (m_CaltanorAppData->ErrorString != null) Module1.free(m_CaltanorAppData->ErrorString);
                StringToUtf8Dup(value, &m_CaltanorAppData->ErrorString);
            }
        }

        public unsafe string BackgroundText
        {
            set
            {
                if (m_CaltanorAppData->BackgroundText != null) Module1.free(m_CaltanorAppData->BackgroundText);
                StringToUtf8Dup(value, &m_CaltanorAppData->BackgroundText);
            }
        }
    }
}
