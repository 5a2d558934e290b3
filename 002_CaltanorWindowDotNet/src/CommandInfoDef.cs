/*
 * Holds one command's id, entity type, name, title and menu context as public fields. It has a
 * default constructor and one that sets all five fields.
 */
using System;
using GarraTro;


namespace CaltanorWindowDotNet
{
    /// <summary>
    /// simple data class
    /// </summary>
    public class CommandInfoDef
    {
        public int CommandID;
        public EnumCaltanorEntityTypesDotNet Type;
        public string CommandName;
        public string CommandTitle;
        public string MenuContext;

        /// <summary>
        /// The strings start empty rather than null, so callers reading a default instance get no
        /// null strings.
        /// </summary>
        public CommandInfoDef()
        {
            CommandID = 0;
            CommandName = "";
            CommandTitle = "";
            MenuContext = "";
            Type = EnumCaltanorEntityTypesDotNet.CaltanorCommandDef0EnumType;
        }


        public CommandInfoDef(int commandID,
                              string commandName,
                              string commandTitle,
                              string menuContext,
                              EnumCaltanorEntityTypesDotNet type)
        {
            // Arguments are stored as given; null strings are not replaced by empty ones.
            CommandID = commandID;
            CommandName = commandName;
            CommandTitle = commandTitle;
            MenuContext = menuContext;
            Type = type;
        }
    }
}
