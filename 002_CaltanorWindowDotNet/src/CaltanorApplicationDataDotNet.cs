/*
 * Exposes a native application-settings record, reached through an unmanaged pointer, as managed
 * properties. Scalar properties read and write the record's fields in place. Text fields are read
 * back as new strings, and the three-float arrays and the mouse table are copied in and out.
 * GetStaticTranslation maps a fixed set of English UI labels to German or Korean, choosing by the
 * first character of the record's Language text. Two write-only properties free the previous
 * native string before handing the field to StringToUtf8Dup. Dispose runs the native exit routine,
 * frees the record and clears the pointer, so no property that touches the record may be used
 * afterwards.
 */
using System;
using System.Collections.Generic;

namespace CaltanorWindowDotNet
{
    public partial class CaltanorApplicationDataDotNet : IDisposable
    {
        /// <summary>
        /// The unmanaged record behind almost every property here. Getters and setters dereference
        /// it directly, so reads and writes go straight to native memory with no managed copy kept
        /// in between. Dispose passes it to the native exit routine, frees it with Module1.free and
        /// then sets it to null. After that, any property that reads the record would dereference a
        /// null pointer.
        /// </summary>
        unsafe internal CaltanorApplicationDataTypeRec* m_CaltanorAppData;
        /// <summary>
        /// Managed mirror of the mouse bindings, with 12 slots to match the 12 entries the
        /// MouseControl setter copies into the native record. Only that setter writes into this
        /// array. The getter hands out this same array object.
        /// </summary>
        ManagedMouseControlDef[] m_ManagedMouseControl = new ManagedMouseControlDef[12];
        /// <summary>
        /// Command table keyed by command name. It is exposed by reference through
        /// CommandNameInformation, and this class does no copying or locking around it.
        /// </summary>
        System.Collections.Generic.Dictionary<string, CommandInfoDef> m_CommandNameInformation;
        /// <summary>
        /// Command table keyed by numeric command ID. It is held separately from the name-keyed
        /// table, so changing one leaves the other as it was.
        /// </summary>
        System.Collections.Generic.Dictionary<int, CommandInfoDef> m_CommandIDInformation;
        /// <summary>
        /// Returned as-is by the Modeller property. It starts as null, and it does not read the
        /// native record, unlike ModellerIsValid.
        /// </summary>
        GarraTro.CaltanorModellerInterfaceDotNet m_Modeller = null;

        /// <summary>
        /// Detaches the console through Module1.FreeConsole, but only while the native
        /// ConsoleOutputDone flag is non-zero. The result is 0 on both paths, so the return value
        /// says nothing about whether a console was released.
        /// </summary>
        public unsafe int CloseConsoleOutput()
        {
            // A zero flag means there is no console output to close. Returning here means a second
            // call makes no further FreeConsole call.
            if (m_CaltanorAppData->ConsoleOutputDone == 0) return 0;
            Module1.FreeConsole();
            // Clearing the flag after detaching is what makes the early return above work on the
            // next call. Code reading the flag also sees that console output has ended.
            m_CaltanorAppData->ConsoleOutputDone = 0;
            return 0;
        }

        /// <summary>
        /// Translates one English UI label. It first branches on the label's leading character,
        /// then compares the text with each known label for that letter. On an exact match it reads
        /// Language[0] and returns the German text for 'd' or the Korean text for 'k'. Every other
        /// case returns inTextEn unchanged: an unlisted label, a first character with no case, or a
        /// matched label under any other language letter. Callers therefore get a string back for
        /// any non-empty, non-null input.
        /// </summary>
        public unsafe string GetStaticTranslation(string inTextEn)
        {
            // Holds the first byte of the native Language text. The comparisons with 'd' and 'k'
            // promote both sides to int. The byte is read fresh inside each matched block, so it
            // reflects Language as it is at the time of the call.
            sbyte char1;
            // Subtracting 50, the code of '2', turns the first character into a small case index:
            // '2' gives 0 and '3' gives 1. 'A' (65) gives 15 and 'a' (97) gives 47, so each
            // letter's uppercase index sits 32 below its lowercase one. Characters below '2' give
            // negative numbers and, like any index without a label, go to default. An empty string
            // throws IndexOutOfRangeException here, and a null one throws NullReferenceException,
            // before any label is tested.
            switch (inTextEn[0] - 50)
            {
                // Labels beginning with '2'. Three labels are tested in the order shown, and the
                // first exact match decides the result.
                case 0: // 2
                    // CompareTo uses the current culture's comparison, and only a result of 0
                    // counts as a match, so the whole text must equal the label. For example,
                    // "2DViewsX" does not match "2DViews". Trace: "2D Geometry" with Language "de"
                    // gives index 0, matches here, reads char1 as 'd', and returns "2D Geometrie".
                    if (inTextEn.CompareTo("2D Geometry") == 0)
                    {
                        // Only the first byte of Language is examined, so "de" and "deutsch" both
                        // select German. A value such as "en" selects neither branch and ends at
                        // the break below.
                        char1 = m_CaltanorAppData->Language[0];
                        if (char1 == 'd')
                            return "2D Geometrie";
                        else if (char1 == 'k')
                            return "2D 모델";
                        // Reached when the label matched but Language starts with neither 'd' nor
                        // 'k'. Leaving the switch here skips the remaining label tests, and the
                        // method ends by returning the English text.
                        break;
                    }
                    if (inTextEn.CompareTo("2DViews") == 0)
                    {
                        char1 = m_CaltanorAppData->Language[0];
                        if (char1 == 'd')
                            return "2D Ansichten";
                        else if (char1 == 'k')
                            return "2D 뷰";
                        break;
                    }
                    // Both "2DImport" and "3DImport" give the same German word "Import", so German
                    // output alone cannot tell the two apart. Only Korean keeps them distinct.
                    if (inTextEn.CompareTo("2DImport") == 0)
                    {
                        char1 = m_CaltanorAppData->Language[0];
                        if (char1 == 'd')
                            return "Import";
                        else if (char1 == 'k')
                            return "2D 외부 데이터 가져오기";
                    }
                    // Shared exit for this letter. It is taken when no label matched, or when the
                    // last label matched under an unhandled language, because that last block has
                    // no inner break of its own.
                    break;

                // Labels beginning with '3' (index 1). The characters '4' through '@' give indices
                // 2 to 14, which have no case, so they fall to default.
                case 1: // 3
                    if (inTextEn.CompareTo("3D Geometry") == 0)
                    {
                        char1 = m_CaltanorAppData->Language[0];
                        if (char1 == 'd')
                            return "3D Geometrie";
                        else if (char1 == 'k')
                            return "3D 모델";
                        break;
                    }
                    if (inTextEn.CompareTo("3DImport") == 0)
                    {
                        char1 = m_CaltanorAppData->Language[0];
                        if (char1 == 'd')
                            return "Import";
                        else if (char1 == 'k')
                            return "3D 외부 데이터 가져오기";
                    }
                    break;

                // Index 15 is 'A' and 47 is 'a'. Stacking both labels sends either case of the
                // first letter into the same list of label tests.
                case 15: // A
                case 47: // a
                    // Each test below is an independent whole-text comparison. Their order only
                    // changes how many comparisons run before a hit, never which translation comes
                    // back, because no two labels are equal.
                    if (inTextEn.CompareTo("Above Ribbon") == 0)
                    {
                        char1 = m_CaltanorAppData->Language[0];
                        if (char1 == 'd')
                            return "Oben anzeigen";
                        else if (char1 == 'k')
                            return "리본메뉴 위에 표시";
                        break;
                    }
                    if (inTextEn.CompareTo("Adapt Ribbon") == 0)
                    {
                        char1 = m_CaltanorAppData->Language[0];
                        if (char1 == 'd')
                            return "Ribbon anpassen";
                        else if (char1 == 'k')
                            return "리본메뉴 적용";
                        break;
                    }
                    if (inTextEn.CompareTo("AngularDimensions") == 0)
                    {
                        char1 = m_CaltanorAppData->Language[0];
                        if (char1 == 'd')
                            return "Winkel";
                        else if (char1 == 'k')
                            return "각도";
                        break;
                    }
                    // "Arcs" is tested before "ArcsOnPlane" and "ArcsInSpace", but whole-text
                    // comparison keeps it from matching either longer label. Each of them needs
                    // its own entry to be translated.
                    if (inTextEn.CompareTo("Arcs") == 0)
                    {
                        char1 = m_CaltanorAppData->Language[0];
                        if (char1 == 'd')
                            return "Bögen";
                        else if (char1 == 'k')
                            return "원호";
                        break;
                    }
                    if (inTextEn.CompareTo("Assemblies") == 0)
                    {
                        char1 = m_CaltanorAppData->Language[0];
                        if (char1 == 'd')
                            return "Baugruppen";
                        else if (char1 == 'k')
                            return "어셈블리";
                        break;
                    }
                    if (inTextEn.CompareTo("ArcsOnPlane") == 0)
                    {
                        char1 = m_CaltanorAppData->Language[0];
                        if (char1 == 'd')
                            return "2D Bögen";
                        else if (char1 == 'k')
                            return "2D 원호";
                        break;
                    }
                    if (inTextEn.CompareTo("ArcsInSpace") == 0)
                    {
                        char1 = m_CaltanorAppData->Language[0];
                        if (char1 == 'd')
                            return "3D Bögen";
                        else if (char1 == 'k')
                            return "3D 원호";
                        break;
                    }
                    if (inTextEn.CompareTo("AttributesAndMethods") == 0)
                    {
                        char1 = m_CaltanorAppData->Language[0];
                        if (char1 == 'd')
                            return "Attribute / Methoden";
                        else if (char1 == 'k')
                            return "속성/함수";
                        break;
                    }
                    if (inTextEn.CompareTo("AssemblySettings") == 0)
                    {
                        char1 = m_CaltanorAppData->Language[0];
                        if (char1 == 'd')
                            return "Einstellungen";
                        else if (char1 == 'k')
                            return "어셈블리 설정";
                        break;
                    }
                    // This is the last 'A' label. When it matches under an unhandled language,
                    // control leaves the if and reaches the shared break below, with the same
                    // result as the inner breaks above.
                    if (inTextEn.CompareTo("AdvancedShapes") == 0)
                    {
                        char1 = m_CaltanorAppData->Language[0];
                        if (char1 == 'd')
                            return "Erweiterte Körper";
                        else if (char1 == 'k')
                            return "고급 도형";
                    }
                    break;

                // Index 16 and 48, the codes of 'B' (66) and 'b' (98) minus 50. Four labels share
                // this letter.
                case 16: // B
                case 48: // b
                    if (inTextEn.CompareTo("Below Ribbon") == 0)
                    {
                        char1 = m_CaltanorAppData->Language[0];
                        if (char1 == 'd')
                            return "Unten anzeigen";
                        else if (char1 == 'k')
                            return "리본메뉴 아래에 표시";
                        break;
                    }
                    // For Korean, "BOM" maps to the same text as the input. In that case a
                    // successful lookup and a miss return identical strings to the caller.
                    if (inTextEn.CompareTo("BOM") == 0)
                    {
                        char1 = m_CaltanorAppData->Language[0];
                        if (char1 == 'd')
                            return "Stückliste";
                        else if (char1 == 'k')
                            return "BOM";
                        break;
                    }
                    if (inTextEn.CompareTo("BasicShapes") == 0)
                    {
                        char1 = m_CaltanorAppData->Language[0];
                        if (char1 == 'd')
                            return "Basiskörper";
                        else if (char1 == 'k')
                            return "기본 도형";
                        break;
                    }
                    if (inTextEn.CompareTo("BooleanOperations") == 0)
                    {
                        char1 = m_CaltanorAppData->Language[0];
                        if (char1 == 'd')
                            return "Boolsche Operationen";
                        else if (char1 == 'k')
                            return "결합";
                    }
                    break;

                // Index 17 and 49 for 'C' and 'c'. Seven labels are tested here, from "Close"
                // through "Components".
                case 17: // C
                case 49: // c
                    if (inTextEn.CompareTo("Close") == 0)
                    {
                        char1 = m_CaltanorAppData->Language[0];
                        if (char1 == 'd')
                            return "Schließen";
                        else if (char1 == 'k')
                            return "닫기";
                        break;
                    }
                    // "CS" here and "UCS" under 'U' give the same German text, but different
                    // Korean texts. Their German output alone does not show which label was asked
                    // for.
                    if (inTextEn.CompareTo("CS") == 0)
                    {
                        char1 = m_CaltanorAppData->Language[0];
                        if (char1 == 'd')
                            return "Benutzer-Koordinatensysteme";
                        else if (char1 == 'k')
                            return "좌표계";
                        break;
                    }
                    if (inTextEn.CompareTo("Curves") == 0)
                    {
                        char1 = m_CaltanorAppData->Language[0];
                        if (char1 == 'd')
                            return "Kurven";
                        else if (char1 == 'k')
                            return "곡선";
                        break;
                    }
                    if (inTextEn.CompareTo("CaltanorWebPages") == 0)
                    {
                        char1 = m_CaltanorAppData->Language[0];
                        if (char1 == 'd')
                            return "Web Seiten";
                        else if (char1 == 'k')
                            return "홈페이지";
                        break;
                    }
                    if (inTextEn.CompareTo("Cutting") == 0)
                    {
                        char1 = m_CaltanorAppData->Language[0];
                        if (char1 == 'd')
                            return "Schnitt";
                        else if (char1 == 'k')
                            return "자르기";
                        break;
                    }
                    if (inTextEn.CompareTo("Conditions") == 0)
                    {
                        char1 = m_CaltanorAppData->Language[0];
                        if (char1 == 'd')
                            return "Bedingungen";
                        else if (char1 == 'k')
                            return "조건지정";
                        break;
                    }
                    if (inTextEn.CompareTo("Components") == 0)
                    {
                        char1 = m_CaltanorAppData->Language[0];
                        if (char1 == 'd')
                            return "Komponenten";
                        else if (char1 == 'k')
                            return "파트 불러오기";
                    }
                    break;

                // Index 18 and 50 for 'D' and 'd'. The lookup letter 'd' here is unrelated to the
                // 'd' read from Language, which selects German.
                case 18: // D
                case 50: // d
                    if (inTextEn.CompareTo("Dimensions") == 0)
                    {
                        char1 = m_CaltanorAppData->Language[0];
                        if (char1 == 'd')
                            return "Bemaßung";
                        else if (char1 == 'k')
                            return "치수";
                        break;
                    }
                    if (inTextEn.CompareTo("Delete") == 0)
                    {
                        char1 = m_CaltanorAppData->Language[0];
                        if (char1 == 'd')
                            return "Löschen";
                        else if (char1 == 'k')
                            return "삭제";
                        break;
                    }
                    // "Display" and "View" give the same Korean text but different German texts.
                    // "Display" also stays distinct from "DisplayActions" because the comparison
                    // covers the whole string.
                    if (inTextEn.CompareTo("Display") == 0)
                    {
                        char1 = m_CaltanorAppData->Language[0];
                        if (char1 == 'd')
                            return "Anzeige";
                        else if (char1 == 'k')
                            return "뷰";
                        break;
                    }
                    if (inTextEn.CompareTo("Dialogs") == 0)
                    {
                        char1 = m_CaltanorAppData->Language[0];
                        if (char1 == 'd')
                            return "Dialoge";
                        else if (char1 == 'k')
                            return "대화상자";
                        break;
                    }
                    if (inTextEn.CompareTo("DisplayActions") == 0)
                    {
                        char1 = m_CaltanorAppData->Language[0];
                        if (char1 == 'd')
                            return "Anzeige-Aktionen";
                        else if (char1 == 'k')
                            return "뷰 영역";
                    }
                    break;

                // Index 19 and 51 for 'E' and 'e'. "Extra" and "Etc" return themselves unchanged
                // for German, so only Korean alters them.
                case 19: // E
                case 51: // e
                    if (inTextEn.CompareTo("Extra") == 0)
                    {
                        char1 = m_CaltanorAppData->Language[0];
                        if (char1 == 'd')
                            return "Extra";
                        else if (char1 == 'k')
                            return "부가 설정";
                        break;
                    }
                    if (inTextEn.CompareTo("EntitySettings") == 0)
                    {
                        char1 = m_CaltanorAppData->Language[0];
                        if (char1 == 'd')
                            return "Elementeinstellungen";
                        else if (char1 == 'k')
                            return "모델 표시 설정";
                        break;
                    }
                    if (inTextEn.CompareTo("Etc") == 0)
                    {
                        char1 = m_CaltanorAppData->Language[0];
                        if (char1 == 'd')
                            return "Etc";
                        else if (char1 == 'k')
                            return "기타";
                    }
                    break;

                // Index 20 and 52 for 'F' and 'f'. Three labels are tested here. "Font" and "Form
                // Features" keep the English wording for German.
                case 20: // F
                case 52: // f
                    if (inTextEn.CompareTo("File") == 0)
                    {
                        char1 = m_CaltanorAppData->Language[0];
                        if (char1 == 'd')
                            return "Datei";
                        else if (char1 == 'k')
                            return "파일";
                        break;
                    }
                    if (inTextEn.CompareTo("FormFeatures") == 0)
                    {
                        char1 = m_CaltanorAppData->Language[0];
                        if (char1 == 'd')
                            return "Form Features";
                        else if (char1 == 'k')
                            return "구멍";
                        break;
                    }
                    if (inTextEn.CompareTo("Font") == 0)
                    {
                        char1 = m_CaltanorAppData->Language[0];
                        if (char1 == 'd')
                            return "Font";
                        else if (char1 == 'k')
                            return "글꼴";
                    }
                    break;

                // Index 21 and 53 for 'G' and 'g'. "Greps" is tested after "GrepCreation" and
                // "GlobalSettings", but the exact comparison keeps each of the three separate.
                case 21: // G
                case 53: // g
                    if (inTextEn.CompareTo("GrepCreation") == 0)
                    {
                        char1 = m_CaltanorAppData->Language[0];
                        if (char1 == 'd')
                            return "Grep erzeugen";
                        else if (char1 == 'k')
                            return "외부 데이터 가져오기(Grep)";
                        break;
                    }
                    if (inTextEn.CompareTo("GlobalSettings") == 0)
                    {
                        char1 = m_CaltanorAppData->Language[0];
                        if (char1 == 'd')
                            return "Globale Einstellungen";
                        else if (char1 == 'k')
                            return "전체 설정";
                        break;
                    }
                    if (inTextEn.CompareTo("Greps") == 0)
                    {
                        char1 = m_CaltanorAppData->Language[0];
                        if (char1 == 'd')
                            return "Greps";
                        else if (char1 == 'k')
                            return "삼각 표면 개체";
                    }
                    break;

                // Index 22 and 54 for 'H' and 'h'. 'I', 'J' and 'K' give indices 23 to 25 (and 55
                // to 57 in lowercase), which have no case and go to default.
                case 22: // H
                case 54: // h
                    if (inTextEn.CompareTo("Hide Ribbon") == 0)
                    {
                        char1 = m_CaltanorAppData->Language[0];
                        if (char1 == 'd')
                            return "Ribbon einklappen";
                        else if (char1 == 'k')
                            return "리본메뉴 숨기기";
                        break;
                    }
                    if (inTextEn.CompareTo("Help") == 0)
                    {
                        char1 = m_CaltanorAppData->Language[0];
                        if (char1 == 'd')
                            return "Hilfe";
                        else if (char1 == 'k')
                            return "도움말";
                        break;
                    }
                    if (inTextEn.CompareTo("Hatches") == 0)
                    {
                        char1 = m_CaltanorAppData->Language[0];
                        if (char1 == 'd')
                            return "Schraffuren";
                        else if (char1 == 'k')
                            return "해치";
                    }
                    break;

                // Index 26 and 58 for 'L' and 'l', with nine labels tested in sequence. A miss
                // costs nine comparisons before the shared break.
                case 26: // L
                case 58: // l
                    if (inTextEn.CompareTo("Lines") == 0)
                    {
                        char1 = m_CaltanorAppData->Language[0];
                        if (char1 == 'd')
                            return "Linien";
                        else if (char1 == 'k')
                            return "선";
                        break;
                    }
                    if (inTextEn.CompareTo("Layer") == 0)
                    {
                        char1 = m_CaltanorAppData->Language[0];
                        if (char1 == 'd')
                            return "Layer";
                        else if (char1 == 'k')
                            return "레이어";
                        break;
                    }
                    // "LocalHelp" and "Help" both return "Hilfe" for German. Only the Korean texts
                    // distinguish them.
                    if (inTextEn.CompareTo("LocalHelp") == 0)
                    {
                        char1 = m_CaltanorAppData->Language[0];
                        if (char1 == 'd')
                            return "Hilfe";
                        else if (char1 == 'k')
                            return "로컬 도움말";
                        break;
                    }
                    if (inTextEn.CompareTo("LinearDimensions") == 0)
                    {
                        char1 = m_CaltanorAppData->Language[0];
                        if (char1 == 'd')
                            return "Linear";
                        else if (char1 == 'k')
                            return "선형";
                        break;
                    }
                    if (inTextEn.CompareTo("LinesOnPlane") == 0)
                    {
                        char1 = m_CaltanorAppData->Language[0];
                        if (char1 == 'd')
                            return "2D Linien";
                        else if (char1 == 'k')
                            return "2D 선";
                        break;
                    }
                    if (inTextEn.CompareTo("LinesInSpace") == 0)
                    {
                        char1 = m_CaltanorAppData->Language[0];
                        if (char1 == 'd')
                            return "3D Linien";
                        else if (char1 == 'k')
                            return "3D 선";
                        break;
                    }
                    if (inTextEn.CompareTo("LayerActions") == 0)
                    {
                        char1 = m_CaltanorAppData->Language[0];
                        if (char1 == 'd')
                            return "Layer Aktionen";
                        else if (char1 == 'k')
                            return "레이어 동작";
                        break;
                    }
                    if (inTextEn.CompareTo("Loops") == 0)
                    {
                        char1 = m_CaltanorAppData->Language[0];
                        if (char1 == 'd')
                            return "Schleifen";
                        else if (char1 == 'k')
                            return "루프";
                        break;
                    }
                    if (inTextEn.CompareTo("List") == 0)
                    {
                        char1 = m_CaltanorAppData->Language[0];
                        if (char1 == 'd')
                            return "Auflistungen";
                        else if (char1 == 'k')
                            return "목록";
                    }
                    break;

                // Index 27 and 59 for 'M' and 'm'. 'N' (28 and 60) has no case, so labels starting
                // with it are returned untranslated.
                case 27: // M
                case 59: // m
                    if (inTextEn.CompareTo("Maximize") == 0)
                    {
                        char1 = m_CaltanorAppData->Language[0];
                        if (char1 == 'd')
                            return "Maximieren";
                        else if (char1 == 'k')
                            return "최대화";
                        break;
                    }
                    if (inTextEn.CompareTo("Minimize") == 0)
                    {
                        char1 = m_CaltanorAppData->Language[0];
                        if (char1 == 'd')
                            return "Minimieren";
                        else if (char1 == 'k')
                            return "최소화";
                        break;
                    }
                    if (inTextEn.CompareTo("MeshCreation") == 0)
                    {
                        char1 = m_CaltanorAppData->Language[0];
                        if (char1 == 'd')
                            return "Netz erzeugen";
                        else if (char1 == 'k')
                            return "격자 생성";
                        break;
                    }
                    if (inTextEn.CompareTo("MatrixDefinition") == 0)
                    {
                        char1 = m_CaltanorAppData->Language[0];
                        if (char1 == 'd')
                            return "Transformationsmatrix erzeugen";
                        else if (char1 == 'k')
                            return "이동/회전 정의";
                        break;
                    }
                    if (inTextEn.CompareTo("ModelSettings") == 0)
                    {
                        char1 = m_CaltanorAppData->Language[0];
                        if (char1 == 'd')
                            return "Modelleinstellungen";
                        else if (char1 == 'k')
                            return "모델 속성 설정";
                        break;
                    }
                    if (inTextEn.CompareTo("Messages") == 0)
                    {
                        char1 = m_CaltanorAppData->Language[0];
                        if (char1 == 'd')
                            return "Nachrichten";
                        else if (char1 == 'k')
                            return "메시지";
                        break;
                    }
                    if (inTextEn.CompareTo("Meshes") == 0)
                    {
                        char1 = m_CaltanorAppData->Language[0];
                        if (char1 == 'd')
                            return "Netze";
                        else if (char1 == 'k')
                            return "격자";
                    }
                    break;

                // Index 29 and 61 for 'O' and 'o', which hold only "Output". 'Q' (31 and 63) has
                // no case and goes to default.
                case 29: // O
                case 61: // o
                    if (inTextEn.CompareTo("Output") == 0)
                    {
                        char1 = m_CaltanorAppData->Language[0];
                        if (char1 == 'd')
                            return "Ausgabe";
                        else if (char1 == 'k')
                            return "출력";
                    }
                    break;

                // Index 30 and 62 for 'P' and 'p'. Six labels are tested here, including the two
                // point labels, which differ only in their suffix.
                case 30: // P
                case 62: // p
                    if (inTextEn.CompareTo("Properties") == 0)
                    {
                        char1 = m_CaltanorAppData->Language[0];
                        if (char1 == 'd')
                            return "Eigenschaften";
                        else if (char1 == 'k')
                            return "속성";
                        break;
                    }
                    if (inTextEn.CompareTo("Points") == 0)
                    {
                        char1 = m_CaltanorAppData->Language[0];
                        if (char1 == 'd')
                            return "Punkte";
                        else if (char1 == 'k')
                            return "점";
                        break;
                    }
                    if (inTextEn.CompareTo("Program") == 0)
                    {
                        char1 = m_CaltanorAppData->Language[0];
                        if (char1 == 'd')
                            return "Programmstruktur";
                        else if (char1 == 'k')
                            return "프로그램";
                        break;
                    }
                    if (inTextEn.CompareTo("PointsInSpace") == 0)
                    {
                        char1 = m_CaltanorAppData->Language[0];
                        if (char1 == 'd')
                            return "3D Punkt";
                        else if (char1 == 'k')
                            return "3D 점";
                        break;
                    }
                    if (inTextEn.CompareTo("PointsOnPlane") == 0)
                    {
                        char1 = m_CaltanorAppData->Language[0];
                        if (char1 == 'd')
                            return "Punkte auf Ebene";
                        else if (char1 == 'k')
                            return "2D 점";
                        break;
                    }
                    if (inTextEn.CompareTo("PerspectiveSettings") == 0)
                    {
                        char1 = m_CaltanorAppData->Language[0];
                        if (char1 == 'd')
                            return "Perspektive";
                        else if (char1 == 'k')
                            return "원근 표시 설정";
                    }
                    break;

                // Index 32 and 64 for 'R' and 'r'. Each label must match character for character,
                // spaces included, as with "Restore window".
                case 32: // R
                case 64: // r
                    if (inTextEn.CompareTo("Restore window") == 0)
                    {
                        char1 = m_CaltanorAppData->Language[0];
                        if (char1 == 'd')
                            return "Fenstergröße wiederherstellen";
                        else if (char1 == 'k')
                            return "창 복원";
                        break;
                    }
                    if (inTextEn.CompareTo("Resent Documents") == 0)
                    {
                        char1 = m_CaltanorAppData->Language[0];
                        if (char1 == 'd')
                            return "Zuletzt geöffente Dateien";
                        else if (char1 == 'k')
                            return "최근 문서";
                        break;
                    }
                    if (inTextEn.CompareTo("Rotation") == 0)
                    {
                        char1 = m_CaltanorAppData->Language[0];
                        if (char1 == 'd')
                            return "Rotation";
                        else if (char1 == 'k')
                            return "회전";
                    }
                    break;

                // Index 33 and 65 for 'S' and 's', with ten labels. "Structure" and
                // "StructureEditor" share one Korean text but differ in German.
                case 33: // S
                case 65: // s
                    if (inTextEn.CompareTo("Show Ribbon") == 0)
                    {
                        char1 = m_CaltanorAppData->Language[0];
                        if (char1 == 'd')
                            return "Ribbon ausklappen";
                        else if (char1 == 'k')
                            return "리본메뉴 보이기";
                        break;
                    }
                    if (inTextEn.CompareTo("Structure") == 0)
                    {
                        char1 = m_CaltanorAppData->Language[0];
                        if (char1 == 'd')
                            return "Struktur";
                        else if (char1 == 'k')
                            return "트리";
                        break;
                    }
                    if (inTextEn.CompareTo("SolidCreation") == 0)
                    {
                        char1 = m_CaltanorAppData->Language[0];
                        if (char1 == 'd')
                            return "Volumenkörper erzeugen";
                        else if (char1 == 'k')
                            return "솔리드 생성";
                        break;
                    }
                    if (inTextEn.CompareTo("SolidModification") == 0)
                    {
                        char1 = m_CaltanorAppData->Language[0];
                        if (char1 == 'd')
                            return "Volumenkörper ändern";
                        else if (char1 == 'k')
                            return "솔리드 수정";
                        break;
                    }
                    if (inTextEn.CompareTo("Symbols") == 0)
                    {
                        char1 = m_CaltanorAppData->Language[0];
                        if (char1 == 'd')
                            return "Symbole";
                        else if (char1 == 'k')
                            return "심볼";
                        break;
                    }
                    if (inTextEn.CompareTo("ShaderRendering") == 0)
                    {
                        char1 = m_CaltanorAppData->Language[0];
                        if (char1 == 'd')
                            return "Shader Darstellung";
                        else if (char1 == 'k')
                            return "쉐이더 렌더링";
                        break;
                    }
                    if (inTextEn.CompareTo("Style") == 0)
                    {
                        char1 = m_CaltanorAppData->Language[0];
                        if (char1 == 'd')
                            return "Stil";
                        else if (char1 == 'k')
                            return "스타일";
                        break;
                    }
                    if (inTextEn.CompareTo("StructureEditor") == 0)
                    {
                        char1 = m_CaltanorAppData->Language[0];
                        if (char1 == 'd')
                            return "Struktureditor";
                        else if (char1 == 'k')
                            return "트리";
                        break;
                    }
                    if (inTextEn.CompareTo("StandardFeatures") == 0)
                    {
                        char1 = m_CaltanorAppData->Language[0];
                        if (char1 == 'd')
                            return "Standard Features";
                        else if (char1 == 'k')
                            return "피처";
                        break;
                    }
                    if (inTextEn.CompareTo("StandardRendering") == 0)
                    {
                        char1 = m_CaltanorAppData->Language[0];
                        if (char1 == 'd')
                            return "Standard Darstellung";
                        else if (char1 == 'k')
                            return "렌더링";
                    }
                    break;

                // Index 34 and 66 for 'T' and 't'. "Trim" and "Cutting" share a Korean text, so a
                // Korean result alone cannot identify which label was asked for.
                case 34: // T
                case 66: // t
                    if (inTextEn.CompareTo("Text") == 0)
                    {
                        char1 = m_CaltanorAppData->Language[0];
                        if (char1 == 'd')
                            return "Text++";
                        else if (char1 == 'k')
                            return "문자";
                        break;
                    }
                    if (inTextEn.CompareTo("Trim") == 0)
                    {
                        char1 = m_CaltanorAppData->Language[0];
                        if (char1 == 'd')
                            return "Trim";
                        else if (char1 == 'k')
                            return "자르기";
                        break;
                    }
                    // "Transformations" and "Transformation" are separate entries because matching
                    // is whole-string. They return the same Korean text but different German
                    // texts.
                    if (inTextEn.CompareTo("Transformations") == 0)
                    {
                        char1 = m_CaltanorAppData->Language[0];
                        if (char1 == 'd')
                            return "Transformationen";
                        else if (char1 == 'k')
                            return "이동/회전/복사";
                        break;
                    }
                    if (inTextEn.CompareTo("Transformation") == 0)
                    {
                        char1 = m_CaltanorAppData->Language[0];
                        if (char1 == 'd')
                            return "Transformation";
                        else if (char1 == 'k')
                            return "이동/회전/복사";
                        break;
                    }
                    if (inTextEn.CompareTo("Tables") == 0)
                    {
                        char1 = m_CaltanorAppData->Language[0];
                        if (char1 == 'd')
                            return "Tabellen";
                        else if (char1 == 'k')
                            return "표";
                        break;
                    }
                    if (inTextEn.CompareTo("Translation") == 0)
                    {
                        char1 = m_CaltanorAppData->Language[0];
                        if (char1 == 'd')
                            return "Translation";
                        else if (char1 == 'k')
                            return "이동";
                        break;
                    }
                    if (inTextEn.CompareTo("TableActions") == 0)
                    {
                        char1 = m_CaltanorAppData->Language[0];
                        if (char1 == 'd')
                            return "Tabellen Aktionen";
                        else if (char1 == 'k')
                            return "테이블 작업";
                    }
                    break;

                // Index 35 and 67 for 'U' and 'u', holding three UDO labels, four UCS labels and
                // "UserDefinedAttributes".
                case 35: // U
                case 67: // u
                    if (inTextEn.CompareTo("UDOS") == 0)
                    {
                        char1 = m_CaltanorAppData->Language[0];
                        if (char1 == 'd')
                            return "Benutzerdefinierte Objekte";
                        else if (char1 == 'k')
                            return "사용자 오브젝트";
                        break;
                    }
                    if (inTextEn.CompareTo("UDODefinition") == 0)
                    {
                        char1 = m_CaltanorAppData->Language[0];
                        if (char1 == 'd')
                            return "UDO Definition";
                        else if (char1 == 'k')
                            return "사용자 정의 형상";
                        break;
                    }
                    if (inTextEn.CompareTo("UDOLibrary") == 0)
                    {
                        char1 = m_CaltanorAppData->Language[0];
                        if (char1 == 'd')
                            return "UDO Bibliothek";
                        else if (char1 == 'k')
                            return "사용자 형상 라이브러리";
                        break;
                    }
                    if (inTextEn.CompareTo("UCSCreation") == 0)
                    {
                        char1 = m_CaltanorAppData->Language[0];
                        if (char1 == 'd')
                            return "UCS erzeugen";
                        else if (char1 == 'k')
                            return "사용자 좌표계 생성";
                        break;
                    }
                    if (inTextEn.CompareTo("UCSModification") == 0)
                    {
                        char1 = m_CaltanorAppData->Language[0];
                        if (char1 == 'd')
                            return "UCS ändern";
                        else if (char1 == 'k')
                            return "사용자 좌표계 수정";
                        break;
                    }
                    if (inTextEn.CompareTo("UCSActivation") == 0)
                    {
                        char1 = m_CaltanorAppData->Language[0];
                        if (char1 == 'd')
                            return "UCS aktivieren";
                        else if (char1 == 'k')
                            return "사용자 좌표계 활성화";
                        break;
                    }
                    if (inTextEn.CompareTo("UserDefinedAttributes") == 0)
                    {
                        char1 = m_CaltanorAppData->Language[0];
                        if (char1 == 'd')
                            return "Benutzerdefinierte Attribute";
                        else if (char1 == 'k')
                            return "사용자 정의 속성";
                        break;
                    }
                    // "UCS" is tested after the longer UCS labels. That order has no effect,
                    // because none of "UCSCreation", "UCSModification" or "UCSActivation" compares
                    // equal to it.
                    if (inTextEn.CompareTo("UCS") == 0)
                    {
                        char1 = m_CaltanorAppData->Language[0];
                        if (char1 == 'd')
                            return "Benutzer-Koordinatensysteme";
                        else if (char1 == 'k')
                            return "사용자 좌표계";
                    }
                    break;

                // Index 36 and 68 for 'V' and 'v'. 'W' through 'Z', their lowercase forms and any
                // character past 'v' have no case and go to default.
                case 36: // V
                case 68: // v
                    if (inTextEn.CompareTo("View") == 0)
                    {
                        char1 = m_CaltanorAppData->Language[0];
                        if (char1 == 'd')
                            return "Ansicht";
                        else if (char1 == 'k')
                            return "뷰";
                        break;
                    }
                    if (inTextEn.CompareTo("ViewActions") == 0)
                    {
                        char1 = m_CaltanorAppData->Language[0];
                        if (char1 == 'd')
                            return "Aktionen";
                        else if (char1 == 'k')
                            return "???";
                        break;
                    }
                    if (inTextEn.CompareTo("Variables") == 0)
                    {
                        char1 = m_CaltanorAppData->Language[0];
                        if (char1 == 'd')
                            return "Variablen";
                        else if (char1 == 'k')
                            return "변수";
                        break;
                    }
                    if (inTextEn.CompareTo("ViewSettings") == 0)
                    {
                        char1 = m_CaltanorAppData->Language[0];
                        if (char1 == 'd')
                            return "Ansichtseinstellungen";
                        else if (char1 == 'k')
                            return "뷰 설정";
                        break;
                    }
                    if (inTextEn.CompareTo("Visibility") == 0)
                    {
                        char1 = m_CaltanorAppData->Language[0];
                        if (char1 == 'd')
                            return "Sichtbarkeit";
                        else if (char1 == 'k')
                            return "보이기/숨기기";
                    }
                    break;

                // Every index without a label lands here, and the method then returns the English
                // text unchanged.
                default:
                    break;
            }

            // Common result for every miss. For example, "Zoom" gives index 40, which has no case,
            // so it comes back as "Zoom" whatever Language holds.
            return inTextEn;
        }

        #region Properties
        /// <summary>
        /// Returns the dictionary instance itself, not a copy. Adding or removing entries through
        /// it changes the table seen by every other user of this object.
        /// </summary>
        public Dictionary<int, CommandInfoDef> CommandIDInformation
        {
            get
            {
                return m_CommandIDInformation;
            }
        }
        /// <summary>
        /// Same live-reference behaviour as CommandIDInformation, but keyed by name. Entries added
        /// through one property do not appear in the other table.
        /// </summary>
        public Dictionary<string, CommandInfoDef> CommandNameInformation
        {
            get
            {
                return m_CommandNameInformation;
            }
        }

        /// <summary>
        /// Builds a new string on each read, scanning the native path text from its first element
        /// to the terminator. There is no setter, so only native code can change the path.
        /// </summary>
        public unsafe string InstPath { get { return new string(&(m_CaltanorAppData->InstPath[0])); } }
        public unsafe string LibPath
        {
            get
            {
                return new string(&(m_CaltanorAppData->LibPath[0]));
            }
        }

        /// <summary>
        /// Background colour as three floats in native memory. Editing the array returned by get
        /// changes nothing. To change the colour, modify a copy and assign the whole array back.
        /// </summary>
        public unsafe float[] BgColIni
        {
            get
            {
                // A new three-element array is allocated on every read, so two reads never share
                // an array and each read produces garbage.
                float[] val = new float[3];
                for (int i = 0; i < 3; i++)
                {
                    val[i] = m_CaltanorAppData->BgColIni[i];
                }
                return val;
            }
            set
            {
                // The setter copies min(value.Length, 3) components. {0.1f, 0.2f} updates only the
                // first two and keeps the native third component. A five-element array has its
                // last two values ignored. A null array throws NullReferenceException at
                // value.Length before anything is written.
                int upb;
                if (value.Length > 3) upb = 3;
                else upb = value.Length;
                // With upb already clamped, index i stays within 0 to 2, so the loop never writes
                // past the third native component.
                for (int i = 0; i < upb; i++)
                {
                    m_CaltanorAppData->BgColIni[i] = value[i];
                }
            }
        }

        /// <summary>
        /// Direct pass-through to the native flag. There is no managed copy or change notification,
        /// so the record holds the new value as soon as the setter returns.
        /// </summary>
        public unsafe bool ColGradient
        {
            get
            {
                return (m_CaltanorAppData->ColGradient);
            }
            set
            {
                m_CaltanorAppData->ColGradient = value;
            }
        }

        /// <summary>
        /// Highlight colour triple with the same copy-out getter and clamped partial setter as
        /// BgColIni, acting on the native HlColIni components.
        /// </summary>
        public unsafe float[] HlColIni
        {
            get
            {
                float[] val = new float[3];
                for (int i = 0; i < 3; i++)
                {
                    val[i] = m_CaltanorAppData->HlColIni[i];
                }
                return val;
            }
            set
            {
                int upb;
                if (value.Length > 3) upb = 3;
                else upb = value.Length;
                for (int i = 0; i < upb; i++)
                {
                    m_CaltanorAppData->HlColIni[i] = value[i];
                }
            }
        }

        /// <summary>
        /// Same three-float copy rules as the other colour triples. Reads return a fresh array, and
        /// writes copy at most three values.
        /// </summary>
        public unsafe float[] TmpColIni
        {
            get
            {
                float[] val = new float[3];
                for (int i = 0; i < 3; i++)
                {
                    val[i] = m_CaltanorAppData->TmpColIni[i];
                }
                return val;
            }
            set
            {
                int upb;
                if (value.Length > 3) upb = 3;
                else upb = value.Length;
                for (int i = 0; i < upb; i++)
                {
                    m_CaltanorAppData->TmpColIni[i] = value[i];
                }
            }
        }

        /// <summary>
        /// Edge colour triple. Assigning a one-element array changes only the first component and
        /// leaves the other two as stored.
        /// </summary>
        public unsafe float[] EdgeColIni
        {
            get
            {
                float[] val = new float[3];
                for (int i = 0; i < 3; i++)
                {
                    val[i] = m_CaltanorAppData->EdgeColIni[i];
                }
                return val;
            }
            set
            {
                int upb;
                if (value.Length > 3) upb = 3;
                else upb = value.Length;
                for (int i = 0; i < upb; i++)
                {
                    m_CaltanorAppData->EdgeColIni[i] = value[i];
                }
            }
        }

        /// <summary>
        /// Blink colour triple. It has no Ini suffix but follows the identical three-element
        /// copy-in, copy-out rules.
        /// </summary>
        public unsafe float[] BlinkCol
        {
            get
            {
                float[] val = new float[3];
                for (int i = 0; i < 3; i++)
                {
                    val[i] = m_CaltanorAppData->BlinkCol[i];
                }
                return val;
            }
            set
            {
                int upb;
                if (value.Length > 3) upb = 3;
                else upb = value.Length;
                for (int i = 0; i < upb; i++)
                {
                    m_CaltanorAppData->BlinkCol[i] = value[i];
                }
            }
        }

        /// <summary>
        /// Position of the first light as three floats, copied like the colour triples. A shorter
        /// array leaves the untouched coordinates as they were in the record.
        /// </summary>
        public unsafe float[] Light1PosIni
        {
            get
            {
                float[] val = new float[3];
                for (int i = 0; i < 3; i++)
                {
                    val[i] = m_CaltanorAppData->Light1PosIni[i];
                }
                return val;
            }
            set
            {
                int upb;
                if (value.Length > 3) upb = 3;
                else upb = value.Length;
                for (int i = 0; i < upb; i++)
                {
                    m_CaltanorAppData->Light1PosIni[i] = value[i];
                }
            }
        }

        /// <summary>
        /// Position of the second light, using the same clamped copy as Light1PosIni. Light2Enabled
        /// is a separate flag, and this setter does not change it.
        /// </summary>
        public unsafe float[] Light2PosIni
        {
            get
            {
                float[] val = new float[3];
                for (int i = 0; i < 3; i++)
                {
                    val[i] = m_CaltanorAppData->Light2PosIni[i];
                }
                return val;
            }
            set
            {
                int upb;
                if (value.Length > 3) upb = 3;
                else upb = value.Length;
                for (int i = 0; i < upb; i++)
                {
                    m_CaltanorAppData->Light2PosIni[i] = value[i];
                }
            }
        }

        /// <summary>
        /// Colour of the first light. The getter copies out three values and the setter copies in
        /// at most three.
        /// </summary>
        public unsafe float[] Light1ColIni
        {
            get
            {
                float[] val = new float[3];
                for (int i = 0; i < 3; i++)
                {
                    val[i] = m_CaltanorAppData->Light1ColIni[i];
                }
                return val;
            }
            set
            {
                int upb;
                if (value.Length > 3) upb = 3;
                else upb = value.Length;
                for (int i = 0; i < upb; i++)
                {
                    m_CaltanorAppData->Light1ColIni[i] = value[i];
                }
            }
        }

        /// <summary>
        /// Colour of the second light, with the same partial-update rule: components beyond the
        /// supplied array length keep their native values.
        /// </summary>
        public unsafe float[] Light2ColIni
        {
            get
            {
                float[] val = new float[3];
                for (int i = 0; i < 3; i++)
                {
                    val[i] = m_CaltanorAppData->Light2ColIni[i];
                }
                return val;
            }
            set
            {
                int upb;
                if (value.Length > 3) upb = 3;
                else upb = value.Length;
                for (int i = 0; i < upb; i++)
                {
                    m_CaltanorAppData->Light2ColIni[i] = value[i];
                }
            }
        }

        /// <summary>
        /// Ambient colour triple. It follows the same copy rules as the other three-float
        /// properties.
        /// </summary>
        public unsafe float[] AmbientColIni
        {
            get
            {
                float[] val = new float[3];
                for (int i = 0; i < 3; i++)
                {
                    val[i] = m_CaltanorAppData->AmbientColIni[i];
                }
                return val;
            }
            set
            {
                int upb;
                if (value.Length > 3) upb = 3;
                else upb = value.Length;
                for (int i = 0; i < upb; i++)
                {
                    m_CaltanorAppData->AmbientColIni[i] = value[i];
                }
            }
        }

        /// <summary>
        /// Written straight through without range checking. Any float supplied, negative or NaN
        /// included, is stored as given.
        /// </summary>
        public unsafe float BumpFactor
        {
            get
            {
                return m_CaltanorAppData->BumpFactor;
            }
            set
            {
                m_CaltanorAppData->BumpFactor = value;
            }
        }

        public unsafe bool Light2Enabled
        {
            get
            {
                return (m_CaltanorAppData->Light2Enabled);
            }
            set
            {
                m_CaltanorAppData->Light2Enabled = value;
            }
        }

        public unsafe bool DrawWcs
        {
            get
            {
                return (m_CaltanorAppData->DrawWcs);
            }
            set
            {
                m_CaltanorAppData->DrawWcs = value;
            }
        }

        /// <summary>
        /// A short rather than a bool, so it can carry more than two states. The wrapper passes the
        /// number through unchanged.
        /// </summary>
        public unsafe short PosStaticWcs
        {
            get
            {
                return m_CaltanorAppData->PosStaticWcs;
            }
            set
            {
                m_CaltanorAppData->PosStaticWcs = value;
            }
        }

        public unsafe bool UseReduced
        {
            get
            {
                return (m_CaltanorAppData->UseReduced);
            }
            set
            {
                m_CaltanorAppData->UseReduced = value;
            }
        }

        public unsafe bool EnableComponentCollisionChecking
        {
            get
            {
                return (m_CaltanorAppData->EnableComponentCollisionChecking);
            }
            set
            {
                m_CaltanorAppData->EnableComponentCollisionChecking = value;
            }
        }

        public unsafe bool RepeatDynamicPositioning
        {
            get
            {
                return (m_CaltanorAppData->RepeatDynamicPositioning);
            }
            set
            {
                m_CaltanorAppData->RepeatDynamicPositioning = value;
            }
        }

        /// <summary>
        /// Stored as a short, not a bool, even though the properties around it are boolean flags.
        /// Callers write the number as is, with no mapping.
        /// </summary>
        public unsafe short AllowIndirectDynamicPositions
        {
            get
            {
                return m_CaltanorAppData->AllowIndirectDynamicPositions;
            }
            set
            {
                m_CaltanorAppData->AllowIndirectDynamicPositions = value;
            }
        }

        /// <summary>
        /// Float written through with no validation, so zero or negative distances reach the record
        /// unchanged.
        /// </summary>
        public unsafe float CollisionMinimumDistance
        {
            get
            {
                return (m_CaltanorAppData->CollisionMinimumDistance);
            }
            set
            {
                m_CaltanorAppData->CollisionMinimumDistance = value;
            }
        }

        /// <summary>
        /// Precision settings are plain pass-throughs. This class does not check them against each
        /// other, for example ArcPrecisionIni against ArcPrecisionMinIni.
        /// </summary>
        public unsafe float SolidPrecisionIni
        {
            get
            {
                return m_CaltanorAppData->SolidPrecisionIni;
            }
            set
            {
                m_CaltanorAppData->SolidPrecisionIni = value;
            }
        }

        public unsafe float ArcPrecisionIni
        {
            get
            {
                return m_CaltanorAppData->ArcPrecisionIni;
            }
            set
            {
                m_CaltanorAppData->ArcPrecisionIni = value;
            }
        }

        /// <summary>
        /// This one is a short while its neighbours are floats, so fractional values cannot be set
        /// through it.
        /// </summary>
        public unsafe short ArcPrecisionMinIni
        {
            get
            {
                return m_CaltanorAppData->ArcPrecisionMinIni;
            }
            set
            {
                m_CaltanorAppData->ArcPrecisionMinIni = value;
            }
        }

        public unsafe float ViewPrecisionIni
        {
            get
            {
                return m_CaltanorAppData->ViewPrecisionIni;
            }
            set
            {
                m_CaltanorAppData->ViewPrecisionIni = value;
            }
        }

        /// <summary>
        /// Short written through without checks. What a zero or negative value means is decided
        /// outside this wrapper.
        /// </summary>
        public unsafe short AutoSaveIni
        {
            get
            {
                return m_CaltanorAppData->AutoSaveIni;
            }
            set
            {
                m_CaltanorAppData->AutoSaveIni = value;
            }
        }

        public unsafe short TextureFactorIni
        {
            get
            {
                return (m_CaltanorAppData->TextureFactorIni);
            }
            set
            {
                m_CaltanorAppData->TextureFactorIni = value;
            }
        }

        /// <summary>
        /// Read-only. Each read decodes the native text up to its terminator into a new string.
        /// This class provides no managed way to change it.
        /// </summary>
        public unsafe string CurrColIni
        {
            get
            {
                return new string(&(m_CaltanorAppData->CurrColIni[0]));
            }
        }

        /// <summary>
        /// Read-only text like CurrColIni. Repeated reads allocate a new string each time.
        /// </summary>
        public unsafe string ActLayerIni
        {
            get
            {
                return new string(&(m_CaltanorAppData->ActLayerIni[0]));
            }
        }

        public unsafe string ActStyleIni
        {
            get
            {
                return new string(&(m_CaltanorAppData->ActStyleIni[0]));
            }
        }

        /// <summary>
        /// Double pass-through. The value is neither converted nor clamped on the way in or out.
        /// </summary>
        public unsafe double TxthIni
        {
            get
            {
                return m_CaltanorAppData->TxthIni;
            }
            set
            {
                m_CaltanorAppData->TxthIni = value;
            }
        }

        /// <summary>
        /// Read-only font style text, decoded from the native buffer on every access.
        /// </summary>
        public unsafe string FontStyle1Ini
        {
            get
            {
                return new string(&(m_CaltanorAppData->FontStyle1Ini[0]));
            }
        }

        /// <summary>
        /// The getter narrows through byte and the setter through sbyte. In the default unchecked
        /// context both casts keep the same low 8 bits: a stored -1 reads back as 255, and writing
        /// 200 stores -56, which reads back as 200.
        /// </summary>
        public unsafe byte UnitLengthIni
        {
            get
            {
                return (byte)(m_CaltanorAppData->UnitLengthIni);
            }
            set
            {
                m_CaltanorAppData->UnitLengthIni = (sbyte)value;
            }
        }

        /// <summary>
        /// Same byte and sbyte reinterpretation as UnitLengthIni, so values 128 to 255 round-trip
        /// even though they are stored as negative numbers.
        /// </summary>
        public unsafe byte RelMarker
        {
            get
            {
                return (byte)(m_CaltanorAppData->RelMarker);
            }
            set
            {
                m_CaltanorAppData->RelMarker = (sbyte)value;
            }
        }

        /// <summary>
        /// Double coordinate written through unchanged. Nothing here relates it to YminIni or
        /// Height.
        /// </summary>
        public unsafe double XminIni
        {
            get
            {
                return m_CaltanorAppData->XminIni;
            }
            set
            {
                m_CaltanorAppData->XminIni = value;
            }
        }

        public unsafe double YminIni
        {
            get
            {
                return m_CaltanorAppData->YminIni;
            }
            set
            {
                m_CaltanorAppData->YminIni = value;
            }
        }

        public unsafe double Height
        {
            get
            {
                return m_CaltanorAppData->Height;
            }
            set
            {
                m_CaltanorAppData->Height = value;
            }
        }

        /// <summary>
        /// Boolean pass-through. The native field holds the same bool the caller writes.
        /// </summary>
        public unsafe bool ActTxtPosIni
        {
            get
            {
                return (m_CaltanorAppData->ActTxtPosIni);
            }
            set
            {
                m_CaltanorAppData->ActTxtPosIni = value;
            }
        }

        /// <summary>
        /// Flag pass-through. Changing it here does not trigger any output or redraw from this
        /// class.
        /// </summary>
        public unsafe bool WriteGeometryData
        {
            get
            {
                return m_CaltanorAppData->WriteGeometryData;
            }
            set
            {
                m_CaltanorAppData->WriteGeometryData = value;
            }
        }

        public unsafe bool DynDrawAll
        {
            get
            {
                return m_CaltanorAppData->DynDrawAll;
            }
            set
            {
                m_CaltanorAppData->DynDrawAll = value;
            }
        }

        public unsafe bool OwnColor
        {
            get
            {
                return m_CaltanorAppData->OwnColor;
            }
            set
            {
                m_CaltanorAppData->OwnColor = value;
            }
        }

        public unsafe bool DrawEdges
        {
            get
            {
                return m_CaltanorAppData->DrawEdges;
            }
            set
            {
                m_CaltanorAppData->DrawEdges = value;
            }
        }

        public unsafe bool BumpMapping
        {
            get
            {
                return m_CaltanorAppData->BumpMapping;
            }
            set
            {
                m_CaltanorAppData->BumpMapping = value;
            }
        }

        /// <summary>
        /// Visibility flags for UI parts are only stored here. This class does not show or hide
        /// anything itself when they change.
        /// </summary>
        public unsafe bool ShowToolbar
        {
            get
            {
                return m_CaltanorAppData->ShowToolbar;
            }
            set
            {
                m_CaltanorAppData->ShowToolbar = value;
            }
        }

        public unsafe bool ShowStatusbar
        {
            get
            {
                return m_CaltanorAppData->ShowStatusbar;
            }
            set
            {
                m_CaltanorAppData->ShowStatusbar = value;
            }
        }

        public unsafe bool ShowStructureEditor
        {
            get
            {
                return (m_CaltanorAppData->ShowStructureEditor);
            }
            set
            {
                m_CaltanorAppData->ShowStructureEditor = value;
            }
        }

        /// <summary>
        /// Reads and writes the native InteractiveMode flag directly.
        /// </summary>
        public unsafe bool InteractiveMode
        {
            get
            {
                return m_CaltanorAppData->InteractiveMode;
            }
            set
            {
                m_CaltanorAppData->InteractiveMode = value;
            }
        }

        public unsafe bool DesigningMode
        {
            get
            {
                return m_CaltanorAppData->InteractiveMode;
            }
            set
            {
                m_CaltanorAppData->InteractiveMode = value;
            }
        }

        public unsafe bool ShowContextMenu
        {
            get
            {
                return m_CaltanorAppData->ShowContextMenu;
            }
            set
            {
                m_CaltanorAppData->ShowContextMenu = value;
            }
        }

        public unsafe bool RepeatCommand
        {
            get
            {
                return m_CaltanorAppData->RepeatCommand;
            }
            set
            {
                m_CaltanorAppData->RepeatCommand = value;
            }
        }

        /// <summary>
        /// Short pass-through with no range check on the number of digits.
        /// </summary>
        public unsafe short DimPrecisionIni
        {
            get
            {
                return m_CaltanorAppData->DimPrecisionIni;
            }
            set
            {
                m_CaltanorAppData->DimPrecisionIni = value;
            }
        }

        /// <summary>
        /// Passing the fixed buffer without &amp;[0] yields the same start pointer. This reads up
        /// to the terminator like the other text getters. It is read-only.
        /// </summary>
        public unsafe string DimVposIni
        {
            get
            {
                return new string(m_CaltanorAppData->DimVposIni);
            }
        }

        /// <summary>
        /// Read-only text decoded from the record on each access. It returns whatever the record
        /// holds.
        /// </summary>
        public unsafe string DimLeaderLinesIni
        {
            get
            {
                return new string(m_CaltanorAppData->DimLeaderLinesIni);
            }
        }

        public unsafe string DimHposIni
        {
            get
            {
                return new string(m_CaltanorAppData->DimHposIni);
            }
        }

        public unsafe string DimTolTypeIni
        {
            get
            {
                return new string(m_CaltanorAppData->DimTolTypeIni);
            }
        }

        public unsafe string DimAttributeIni
        {
            get
            {
                return new string(m_CaltanorAppData->DimAttributeIni);
            }
        }

        /// <summary>
        /// Boolean pass-through, read and written as one native field with no managed cache.
        /// </summary>
        public unsafe bool V2dShowHiddenEdgesIni
        {
            get
            {
                return ((m_CaltanorAppData->V2dShowHiddenEdgesIni));
            }
            set
            {
                m_CaltanorAppData->V2dShowHiddenEdgesIni = value;
            }
        }

        public unsafe bool V2dShowTangentEdgesIni
        {
            get
            {
                return ((m_CaltanorAppData->V2dShowTangentEdgesIni));
            }
            set
            {
                m_CaltanorAppData->V2dShowTangentEdgesIni = value;
            }
        }

        /// <summary>
        /// Read-only. The output setting comes back as raw text and is not parsed here.
        /// </summary>
        public unsafe string V2dGeoOutputIni
        {
            get
            {
                return new string(&(m_CaltanorAppData->V2dGeoOutputIni[0]));
            }
        }

        public unsafe string V2dLinestyleHiddenIni
        {
            get
            {
                return new string(&(m_CaltanorAppData->V2dLinestyleHiddenIni[0]));
            }
        }

        /// <summary>
        /// Line width as a float, written without checking for zero or negative values.
        /// </summary>
        public unsafe float V2dLineWidthHiddenIni
        {
            get
            {
                return m_CaltanorAppData->V2dLineWidthHiddenIni;
            }
            set
            {
                m_CaltanorAppData->V2dLineWidthHiddenIni = value;
            }
        }

        public unsafe string V2dColHiddenIni
        {
            get
            {
                return new string(&(m_CaltanorAppData->V2dColHiddenIni[0]));
            }
        }

        /// <summary>
        /// Read-only hatch line style text, decoded afresh on each read.
        /// </summary>
        public unsafe string V2dLineStyleHatchIni
        {
            get
            {
                return new string(&(m_CaltanorAppData->V2dLineStyleHatchIni[0]));
            }
        }

        public unsafe float V2dLineWidthHatchIni
        {
            get
            {
                return m_CaltanorAppData->V2dLineWidthHatchIni;
            }
            set
            {
                m_CaltanorAppData->V2dLineWidthHatchIni = value;
            }
        }

        public unsafe string V2dColHatchIni
        {
            get
            {
                return new string(&(m_CaltanorAppData->V2dColHatchIni[0]));
            }
        }

        /// <summary>
        /// Read-only. The angle sequence is returned exactly as stored, and this class does not
        /// split or validate it.
        /// </summary>
        public unsafe string V2dHatchAngleSeqIni
        {
            get
            {
                return new string(&(m_CaltanorAppData->V2dHatchAngleSeqIni[0]));
            }
        }

        public unsafe string V2dHatchDistSeqIni
        {
            get
            {
                return new string(&(m_CaltanorAppData->V2dHatchDistSeqIni[0]));
            }
        }

        /// <summary>
        /// Same byte and sbyte round-trip as UnitLengthIni, so any value from 0 to 255 written here
        /// reads back unchanged.
        /// </summary>
        public unsafe byte BumpmapUsage
        {
            get
            {
                return (byte)(m_CaltanorAppData->BumpmapUsage);
            }
            set
            {
                m_CaltanorAppData->BumpmapUsage = (sbyte)value;
            }
        }

        /// <summary>
        /// Byte property converted through sbyte when written and back through byte when read. The
        /// low 8 bits are preserved both ways.
        /// </summary>
        public unsafe byte ShadowUsage
        {
            get
            {
                return (byte)(m_CaltanorAppData->ShadowUsage);
            }
            set
            {
                m_CaltanorAppData->ShadowUsage = (sbyte)value;
            }
        }

        /// <summary>
        /// No cast here, unlike the other byte properties. This compiles only if the native field
        /// is already a byte, so no reinterpretation happens.
        /// </summary>
        public unsafe byte ListLevel
        {
            get
            {
                return m_CaltanorAppData->ListLevel;
            }
            set
            {
                m_CaltanorAppData->ListLevel = value;
            }
        }

        /// <summary>
        /// Write-only. The setter releases any earlier native buffer with Module1.free, then lets
        /// StringToUtf8Dup store a new one in the same field.
        /// </summary>
        public unsafe string ExternalString
        {
            set
            {
                // The null test skips the release when no buffer has been set yet. Releasing
                // before the overwrite matters because the old pointer is lost once the field is
                // replaced.
                if (m_CaltanorAppData->ExternalString != null) Module1.free(m_CaltanorAppData->ExternalString);
                // The field's address, not its value, is passed, so the helper can store the new
                // pointer into the native record itself.
                StringToUtf8Dup(value, &m_CaltanorAppData->ExternalString);
            }
        }

        /// <summary>
        /// Bindings between mouse messages, keys and commands, held natively and mirrored in
        /// m_ManagedMouseControl.
        /// </summary>
        public unsafe ManagedMouseControlDef[] MouseControl
        {
            get
            {
                // Returns the mirror array itself. Changing its elements does not reach the native
                // record, which only the setter updates.
                return (m_ManagedMouseControl);
            }
            set
            {
                int upb;
                // At most 12 entries are copied. A shorter array updates only its leading slots
                // and leaves the rest of both the native table and the mirror as they were. A null
                // array throws at value.Length.
                if (value.Length > 12) upb = 12;
                else upb = value.Length;
                for (int i = 0; i < upb; i++)
                {
                    // Native slot i receives MouseMessage, KeyPressed and RalrenixCommand one at a
                    // time. The mirror then stores the managed element, so the getter reports what
                    // was last set.
                    m_CaltanorAppData->MouseControl[i].MouseMessage = value[i].MouseMessage;
                    m_CaltanorAppData->MouseControl[i].KeyPressed = value[i].KeyPressed;
                    m_CaltanorAppData->MouseControl[i].RalrenixCommand = value[i].RalrenixCommand;
                    m_ManagedMouseControl[i] = value[i];
                }
            }
        }

        /// <summary>
        /// The first character of this text drives GetStaticTranslation. Text starting with 'd'
        /// selects German, text starting with 'k' selects Korean, and anything else keeps labels in
        /// English.
        /// </summary>
        public unsafe string Language
        {
            get
            {
                return new string(&(m_CaltanorAppData->Language[0]));
            }
            set
            {
                // The setter hands the value, the native buffer and the number 8 to
                // StringToRecordText. It does no length checking of its own.
                StringToRecordText(value, m_CaltanorAppData->Language, 8);
            }
        }

        /// <summary>
        /// Same text handling as Language, except that 32 is passed to StringToRecordText instead
        /// of 8.
        /// </summary>
        public unsafe string ColorScheme
        {
            get
            {
                return new string(&(m_CaltanorAppData->ColorScheme[0]));
            }
            set
            {
                StringToRecordText(value, m_CaltanorAppData->ColorScheme, 32);
            }
        }

        /// <summary>
        /// Boolean pass-through. This class does not act on it when it changes.
        /// </summary>
        public unsafe bool IncludeLoadedComponentsInZip
        {
            get
            {
                return ((m_CaltanorAppData->IncludeLoadedComponentsInZip));
            }
            set
            {
                m_CaltanorAppData->IncludeLoadedComponentsInZip = value;
            }
        }

        public unsafe bool ShareDisplayLists4BitmatOutput
        {
            get
            {
                return ((m_CaltanorAppData->ShareDisplayLists4BitmatOutput));
            }
            set
            {
                m_CaltanorAppData->ShareDisplayLists4BitmatOutput = value;
            }
        }

        public unsafe bool DynamicViewChangesByMouse
        {
            get
            {
                return ((m_CaltanorAppData->DynamicViewChangesByMouse));
            }
            set
            {
                m_CaltanorAppData->DynamicViewChangesByMouse = value;
            }
        }

        public unsafe bool ShowHighlightInViewMode
        {
            get
            {
                return ((m_CaltanorAppData->ShowHighlightInViewMode));
            }
            set
            {
                m_CaltanorAppData->ShowHighlightInViewMode = value;
            }
        }

        public unsafe bool AutoCalculateSolidVolume
        {
            get
            {
                return ((m_CaltanorAppData->AutoCalculateSolidVolume));
            }
            set
            {
                m_CaltanorAppData->AutoCalculateSolidVolume = value;
            }
        }

        /// <summary>
        /// Byte property converted through sbyte on write and back through byte on read, like
        /// UnitLengthIni.
        /// </summary>
        public unsafe byte RecurseSelection
        {
            get
            {
                return (byte)(m_CaltanorAppData->RecurseSelection);
            }
            set
            {
                m_CaltanorAppData->RecurseSelection = (sbyte)value;
            }
        }

        /// <summary>
        /// Read-only. The image name can only be set on the native side, while UseBgImage below is
        /// writable here.
        /// </summary>
        public unsafe string BackgroundImageName
        {
            get
            {
                return new string(&(m_CaltanorAppData->BackgroundImageName[0]));
            }
        }

        /// <summary>
        /// Turns background image use on or off without checking that BackgroundImageName holds a
        /// name.
        /// </summary>
        public unsafe bool UseBgImage
        {
            get
            {
                return (m_CaltanorAppData->UseBgImage);
            }
            set
            {
                m_CaltanorAppData->UseBgImage = value;
            }
        }

        public unsafe bool KeepFaceColorInModellingHistory
        {
            get
            {
                return ((m_CaltanorAppData->KeepFaceColorInModellingHistory));
            }
            set
            {
                m_CaltanorAppData->KeepFaceColorInModellingHistory = value;
            }
        }

        /// <summary>
        /// Plain flag pass-through. Any filtering of key input happens outside this class.
        /// </summary>
        public unsafe bool IgnoreKeyInput
        {
            get
            {
                return (m_CaltanorAppData->IgnoreKeyInput);
            }
            set
            {
                m_CaltanorAppData->IgnoreKeyInput = value;
            }
        }

        public unsafe bool UseModellerSubShapeNaming
        {
            get
            {
                return ((m_CaltanorAppData->UseModellerSubShapeNaming));
            }
            set
            {
                m_CaltanorAppData->UseModellerSubShapeNaming = value;
            }
        }

        public unsafe bool TrimImportedStepNames
        {
            get
            {
                return ((m_CaltanorAppData->TrimImportedStepNames));
            }
            set
            {
                m_CaltanorAppData->TrimImportedStepNames = value;
            }
        }

        public unsafe bool UseAdvancedEntityNameCheck
        {
            get
            {
                return ((m_CaltanorAppData->UseAdvancedEntityNameCheck));
            }
            set
            {
                m_CaltanorAppData->UseAdvancedEntityNameCheck = value;
            }
        }

        /// <summary>
        /// Snap step sizes are floats stored as given. This wrapper does not reject zero or
        /// negative steps.
        /// </summary>
        public unsafe float DistanceSnapStepSize
        {
            get
            {
                return (m_CaltanorAppData->DistanceSnapStepSize);
            }
            set
            {
                m_CaltanorAppData->DistanceSnapStepSize = value;
            }
        }

        public unsafe float AngleSnapStepSize
        {
            get
            {
                return (m_CaltanorAppData->AngleSnapStepSize);
            }
            set
            {
                m_CaltanorAppData->AngleSnapStepSize = value;
            }
        }

        public unsafe float DXSnapStepSize
        {
            get
            {
                return (m_CaltanorAppData->DXSnapStepSize);
            }
            set
            {
                m_CaltanorAppData->DXSnapStepSize = value;
            }
        }

        public unsafe float DYSnapStepSize
        {
            get
            {
                return (m_CaltanorAppData->DYSnapStepSize);
            }
            set
            {
                m_CaltanorAppData->DYSnapStepSize = value;
            }
        }

        /// <summary>
        /// Snap origin offsets are written through unchanged, independent of the step sizes above.
        /// </summary>
        public unsafe float DXSnapOrigin
        {
            get
            {
                return (m_CaltanorAppData->DXSnapOrigin);
            }
            set
            {
                m_CaltanorAppData->DXSnapOrigin = value;
            }
        }

        public unsafe float DYSnapOrigin
        {
            get
            {
                return (m_CaltanorAppData->DYSnapOrigin);
            }
            set
            {
                m_CaltanorAppData->DYSnapOrigin = value;
            }
        }

        /// <summary>
        /// Integer offset written straight to the record, with no bounds check.
        /// </summary>
        public unsafe int DXEntityName
        {
            get
            {
                return (m_CaltanorAppData->DXEntityName);
            }
            set
            {
                m_CaltanorAppData->DXEntityName = value;
            }
        }

        public unsafe int DYEntityName
        {
            get
            {
                return (m_CaltanorAppData->DYEntityName);
            }
            set
            {
                m_CaltanorAppData->DYEntityName = value;
            }
        }

        /// <summary>
        /// Integer height stored unchanged. Zero and negative values are accepted here.
        /// </summary>
        public unsafe int EntityNameHeight
        {
            get
            {
                return (m_CaltanorAppData->EntityNameHeight);
            }
            set
            {
                m_CaltanorAppData->EntityNameHeight = value;
            }
        }

        /// <summary>
        /// Exposed as a 64-bit C# long and passed through without checks in either direction.
        /// </summary>
        public unsafe long RegId
        {
            get
            {
                return (m_CaltanorAppData->RegId);
            }
            set
            {
                m_CaltanorAppData->RegId = value;
            }
        }

        /// <summary>
        /// Integer pass-through with no lower or upper bound applied.
        /// </summary>
        public unsafe int Seats
        {
            get
            {
                return (m_CaltanorAppData->Seats);
            }
            set
            {
                m_CaltanorAppData->Seats = value;
            }
        }

        /// <summary>
        /// Read-only from managed code, so only native code can change it.
        /// </summary>
        public unsafe bool IsRegistered
        {
            get { return m_CaltanorAppData->IsRegistered; }
        }

        /// <summary>
        /// Unlike IsRegistered, this flag can be written from managed code.
        /// </summary>
        public unsafe bool ShowNonRegisteredMessage
        {
            get { return m_CaltanorAppData->ShowNonRegisteredMessage; }
            set { m_CaltanorAppData->ShowNonRegisteredMessage = value; }
        }

        /// <summary>
        /// Read-only. Each access decodes the native text up to its terminator into a new string.
        /// </summary>
        public unsafe string ApplicationIniFileName
        {
            get
            {
                return new string(&(m_CaltanorAppData->ApplicationIniFileName[0]));
            }
        }

        /// <summary>
        /// The fixed buffer is passed without &amp;[0], which gives the same start pointer, so it
        /// reads like the other text getters.
        /// </summary>
        public unsafe string ApplicationName
        {
            get
            {
                return new string(m_CaltanorAppData->ApplicationName);
            }
        }

        public unsafe string ApplicationExtension
        {
            get
            {
                return new string(&(m_CaltanorAppData->ApplicationExtension[0]));
            }
        }

        public unsafe string ApplicationUrl
        {
            get
            {
                return new string(&(m_CaltanorAppData->ApplicationUrl[0]));
            }
        }

        /// <summary>
        /// Boolean pass-through. The record stores exactly what is written.
        /// </summary>
        public unsafe bool AllowRalrenixLicensing
        {
            get
            {
                return (m_CaltanorAppData->AllowRalrenixLicensing);
            }
            set
            {
                m_CaltanorAppData->AllowRalrenixLicensing = value;
            }
        }

        /// <summary>
        /// Read-only help file path, decoded from native memory on every read.
        /// </summary>
        public unsafe string HelpFile
        {
            get
            {
                return new string(&(m_CaltanorAppData->HelpFile[0]));
            }
        }

        /// <summary>
        /// Byte property converted through sbyte and back, so values 0 to 255 round-trip.
        /// </summary>
        public unsafe byte PosStructEdit
        {
            get
            {
                return (byte)(m_CaltanorAppData->PosStructEdit);
            }
            set
            {
                m_CaltanorAppData->PosStructEdit = (sbyte)value;
            }
        }

        /// <summary>
        /// Only stores the flag. This class has no drawing logic that checks it.
        /// </summary>
        public unsafe bool DoNotDraw
        {
            get
            {
                return ((m_CaltanorAppData->DoNotDraw));
            }
            set
            {
                m_CaltanorAppData->DoNotDraw = value;
            }
        }

        /// <summary>
        /// The setter narrows the ushort through sbyte and the getter widens a byte back to ushort,
        /// so only values 0 to 255 survive. Writing 200 reads back as 200, but writing 300 keeps
        /// only its low 8 bits and reads back as 44.
        /// </summary>
        public unsafe ushort HideLimit
        {
            get
            {
                return (byte)(m_CaltanorAppData->HideLimit);
            }
            set
            {
                m_CaltanorAppData->HideLimit = (sbyte)value;
            }
        }

        /// <summary>
        /// Same 8-bit round-trip as HideLimit: the ushort surface holds 0 to 65535, but only the
        /// low byte is stored.
        /// </summary>
        public unsafe ushort SimplifyLimit
        {
            get
            {
                return (byte)(m_CaltanorAppData->SimplifyLimit);
            }
            set
            {
                m_CaltanorAppData->SimplifyLimit = (sbyte)value;
            }
        }

        /// <summary>
        /// Read-only flag maintained by native code. Managed code can observe it but not set it.
        /// </summary>
        public unsafe bool InputWindowOpen
        {
            get
            {
                return m_CaltanorAppData->InputWindowOpen;
            }
        }

        /// <summary>
        /// Writable so callers can reset it, for example to 0, before an operation and read it
        /// afterwards.
        /// </summary>
        public unsafe int ErrorCode
        {
            get
            {
                return (m_CaltanorAppData->ErrorCode);
            }
            set
            {
                m_CaltanorAppData->ErrorCode = value;
            }
        }

        /// <summary>
        /// Byte property converted through sbyte on write and back through byte on read, like
        /// UnitLengthIni.
        /// </summary>
        public unsafe byte RedirectErrors
        {
            get
            {
                return (byte)(m_CaltanorAppData->RedirectErrors);
            }
            set
            {
                m_CaltanorAppData->RedirectErrors = (sbyte)value;
            }
        }

        /// <summary>
        /// Write-only, with the same release-then-store sequence as ExternalString: the old native
        /// buffer is freed before StringToUtf8Dup writes the new pointer into the field.
        /// </summary>
        public unsafe string CommandBuffer
        {
            set
            {
                if (m_CaltanorAppData->CommandBuffer != null) Module1.free(m_CaltanorAppData->CommandBuffer);
                StringToUtf8Dup(value, &m_CaltanorAppData->CommandBuffer);
            }
        }

        /// <summary>
        /// Returns a constant rather than a value read from the record. It does not depend on
        /// m_CaltanorAppData and can still be read after Dispose.
        /// </summary>
        public string CaltanorVersionInfo
        {
            get
            {
                return "4.9.0";
            }
        }

        /// <summary>
        /// Reads the native flag only and never looks at the managed m_Modeller reference.
        /// </summary>
        public unsafe bool ModellerIsValid
        {
            get
            {
                return m_CaltanorAppData->ModellerIsValid;
            }
        }
        /// <summary>
        /// Returns m_Modeller as held, null until something assigns it. Unlike most properties
        /// here, it does not touch the native record.
        /// </summary>
        public GarraTro.CaltanorModellerInterfaceDotNet Modeller
        {
            get
            {
                return m_Modeller;
            }
        }

        #endregion Properties

        /// <summary>
        /// Runs the native exit routine on the record, then frees it. The field is left pointing at
        /// freed memory, so the caller must clear it afterwards, as Dispose does.
        /// </summary>
        private unsafe void ExitApplication()
        {
            // The exit routine runs first, while the record it receives is still valid memory.
            // Reversing the two calls would hand it a released record.
            Module1.CaltanorExitApplication(m_CaltanorAppData);
            Module1.free(m_CaltanorAppData);
        }

        /// <summary>
        /// Tears down the native state once. The disposing path calls the exit routine and the free
        /// directly, and the other path reaches the same two calls through ExitApplication. The
        /// dictionaries and the mouse mirror are left to the garbage collector.
        /// </summary>
        protected virtual unsafe void Dispose(bool disposing)
        {
            // A null pointer means teardown already ran, so a second Dispose returns here instead
            // of exiting and freeing the record twice.
            if (m_CaltanorAppData == null)
                return;
            if (disposing)
            {
                Module1.CaltanorExitApplication(m_CaltanorAppData);
                Module1.free(m_CaltanorAppData);
            }
            else
            {
                ExitApplication();
            }
            // Clearing the pointer is what makes the guard above work. Every property that reads
            // the record would dereference null after this.
            m_CaltanorAppData = null;
        }

        /// <summary>
        /// Public entry for IDisposable. It disposes with disposing set to true, then suppresses
        /// finalization.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            // Tells the runtime not to run a finalizer for this object, because the native record
            // has already been released.
            GC.SuppressFinalize(this);
        }
    }
}
