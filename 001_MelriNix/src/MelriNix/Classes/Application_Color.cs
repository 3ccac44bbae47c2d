/*
 * Holds one process-wide colour theme in static fields. Set_Color records the chosen theme number
 * and copies that theme's dark and light hex colour strings into the two selected-colour fields,
 * which other code can then read. Those fields start empty, so they hold no colour until Set_Color
 * has run at least once. A comparer that orders objects by the length of their trimmed text also
 * lives here.
 */
using System;
using System.Collections.Generic;
using System.Collections;

namespace MelriNix.Classes
{ 
    #region "Create Themes Dynamically"
    public static class Application_Color
    {
        /// <summary>
        /// Starts at 1 (Theme_Blue), yet the selected colour strings stay empty until Set_Color is
        /// called.
        /// </summary>
        public static int SelectedTheme_Color_Index = 1;

        //BLUE
        public const int Theme_Blue = 1;
        public static readonly String Theme_Blue_Dark = "#1F497D";
        public static readonly String Theme_Blue_Light = "#BBCADA";

        //BLACK
        public const int Theme_Black = 2;
        public static readonly String Theme_Black_Dark = "#484848";
        public static readonly String Theme_Black_Light = "#e7e7e7";

        //GREEN
        public const int Theme_Green = 3;
        public static readonly String Theme_Green_Dark = "#9eab7d";
        public static readonly String Theme_Green_Light = "#bbc896";

        //RED
        public const int Theme_Red = 4;
        public static readonly String Theme_Red_Dark = "#963f3a";
        public static readonly String Theme_Red_Light = "#c3b9b8";


        public static String SelectedApplication_Color_Dark = "";
        public static String SelectedApplication_Color_Light = "";

        public static void Set_Color(int Color_Master_ID)
        {
            SelectedTheme_Color_Index = Color_Master_ID;
            switch (SelectedTheme_Color_Index)
            {
                case Theme_Blue:
                    SelectedApplication_Color_Dark = Theme_Blue_Dark;
                    SelectedApplication_Color_Light = Theme_Blue_Light;
                    break;
                case Theme_Black:
                    SelectedApplication_Color_Dark = Theme_Black_Dark;
                    SelectedApplication_Color_Light = Theme_Black_Light;
                    break;
                case Theme_Green:
                    SelectedApplication_Color_Dark = Theme_Green_Dark;
                    SelectedApplication_Color_Light = Theme_Green_Light;
                    break;
                case Theme_Red:
                    SelectedApplication_Color_Dark = Theme_Red_Dark;
                    SelectedApplication_Color_Light = Theme_Red_Light;
                    break;
                // Any unknown number, such as 0 or 5, falls back to the blue colours, while
                // SelectedTheme_Color_Index still keeps the unknown number.
                default:
                    SelectedApplication_Color_Dark = Theme_Blue_Dark;
                    SelectedApplication_Color_Light = Theme_Blue_Light;
                    break;
            }
        }
    }
    #endregion

    public class cls_ArraySortByLengh : IComparer
    {
        public int Compare(object s1, object s2)
        {
            // Orders by trimmed string length only, so " ab " (length 2) sorts before "abc"
            // (length 3), and equal lengths compare as equal.
            return s1.ToString().Trim().Length.CompareTo(s2.ToString().Trim().Length);
        }
    }
}
