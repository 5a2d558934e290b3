/*
 * Static helpers that delete a fixed-size block of consecutive OpenGL display lists starting at
 * the given id. Each resets the caller's id to 0, so repeating the call does nothing.
 */
using System;

namespace GarraTro
{
    unsafe public class CaltanorOpenGLHelpersDotNet
    {
        public static Int32 DeleteOpenGLWindowsStandardFontRessources(ref UInt32 displayList)
        {
            UInt32 displayListPt;
            displayListPt=displayList;
            
            // An id of 0 means no lists exist, so glDeleteLists is skipped; the method returns 0
            // either way.
            if( displayListPt > 0)
            {
                OpenGl.glDeleteLists(displayListPt, 256);
            }

          displayList = 0;
 
            return 0;
        }
        public static Int32 DeleteOpenGLCaltanorSymbolRessources(ref UInt32 displayList)
        {
            UInt32 displayListPt;
            displayListPt=displayList;
            
            if( displayListPt > 0)
            {
                OpenGl.glDeleteLists(displayListPt, 27);
            }

          displayList = 0;
 
            return 0;
        }
    }
}
