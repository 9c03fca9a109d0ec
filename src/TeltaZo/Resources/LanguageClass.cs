/*
 * Builds a fixed set of strings when a LanguageClass is created, grouped into three nested
 * classes, and returns each one through a read-only property. Every string starts as a two-entry
 * Dictionary<string, string> filled by AssistantStack.InsertCommand. The keys come from
 * SolutionCollection.InsertCommand(18001) and SolutionCollection.InsertCommand(18023); each value
 * comes from FormType.InsertCommand applied to SolutionCollection.InsertCommand of a number
 * specific to that string. The filled dictionary is wrapped in a StringItem and kept in a private
 * field. Each getter passes that StringItem to SymbolStream.InsertCommand and returns the result,
 * so the returned text is produced again on every read rather than stored here.
 */
using System;

namespace TeltaZo.Resources
{

    using System.Collections.Generic;

    using BaseLibNet2020;

    using LocalizedStrings;

    /// <summary>
    /// Root object for the strings; its three public fields are initialized inline, so a single
    /// `new LanguageClass()` runs all three nested constructors and builds every StringItem before
    /// the object is usable.
    /// </summary>
    public class LanguageClass
    {

        /// <summary>
        /// Initialized as part of LanguageClass construction, so GeneralClass's sixteen tables are
        /// built even if only one General string is ever read; the field is public and not
        /// readonly, so callers can replace it.
        /// </summary>
        public GeneralClass General = new GeneralClass();

        /// <summary>
        /// Holds sixteen strings, each built the same way in the constructor and read through the
        /// matching property below.
        /// </summary>
        public class GeneralClass
        {
            /// <summary>
            /// Each of these private fields is set exactly once, in the constructor, and only read
            /// by its matching getter; nothing else in the class assigns them.
            /// </summary>
            private StringItem mYears;
            private StringItem mMonths;
            private StringItem mDays;
            private StringItem mHours;
            private StringItem mMinutes;
            private StringItem mSeconds;
            private StringItem mCancel;
            private StringItem mYes;
            private StringItem mNo;
            private StringItem mErrorGlobal;
            private StringItem mErrorNoScript;
            private StringItem mError;
            private StringItem mToday;
            private StringItem mCookieConfirm;
            private StringItem mSessionExpired;
            private StringItem mWarning;
            /// <summary>
            /// Repeats one pattern per string: create a fresh dictionary, add two entries through
            /// AssistantStack.InsertCommand, then wrap it in a StringItem. The dictionary must be
            /// filled before the StringItem is constructed, because the constructor receives it in
            /// whatever state it is in at that moment. Every table uses the same pair of keys,
            /// 18001 and 18023, and only the value numbers differ.
            /// </summary>
            public GeneralClass()
            {
                Dictionary<string, string> translationYears = new Dictionary<string, string>();
                // Traced for Years: the first entry's key is
                // SolutionCollection.InsertCommand(18001), and its value is
                // FormType.InsertCommand(SolutionCollection.InsertCommand(18006)); the next line
                // pairs key 18023 with the value built from 18028.
                AssistantStack.InsertCommand(translationYears, SolutionCollection.InsertCommand(18001), FormType.InsertCommand(SolutionCollection.InsertCommand(18006)));
                AssistantStack.InsertCommand(translationYears, SolutionCollection.InsertCommand(18023), FormType.InsertCommand(SolutionCollection.InsertCommand(18028)));
                // The local dictionary is not used again after this point; only the StringItem is
                // kept.
                mYears = new StringItem(translationYears);

                Dictionary<string, string> translationMonths = new Dictionary<string, string>();
                AssistantStack.InsertCommand(translationMonths, SolutionCollection.InsertCommand(18001), FormType.InsertCommand(SolutionCollection.InsertCommand(18045)));
                AssistantStack.InsertCommand(translationMonths, SolutionCollection.InsertCommand(18023), FormType.InsertCommand(SolutionCollection.InsertCommand(18062)));
                mMonths = new StringItem(translationMonths);

                Dictionary<string, string> translationDays = new Dictionary<string, string>();
                AssistantStack.InsertCommand(translationDays, SolutionCollection.InsertCommand(18001), FormType.InsertCommand(SolutionCollection.InsertCommand(18079)));
                AssistantStack.InsertCommand(translationDays, SolutionCollection.InsertCommand(18023), FormType.InsertCommand(SolutionCollection.InsertCommand(18096)));
                mDays = new StringItem(translationDays);

                Dictionary<string, string> translationHours = new Dictionary<string, string>();
                AssistantStack.InsertCommand(translationHours, SolutionCollection.InsertCommand(18001), FormType.InsertCommand(SolutionCollection.InsertCommand(18113)));
                AssistantStack.InsertCommand(translationHours, SolutionCollection.InsertCommand(18023), FormType.InsertCommand(SolutionCollection.InsertCommand(18130)));
                mHours = new StringItem(translationHours);

                Dictionary<string, string> translationMinutes = new Dictionary<string, string>();
                AssistantStack.InsertCommand(translationMinutes, SolutionCollection.InsertCommand(18001), FormType.InsertCommand(SolutionCollection.InsertCommand(18139)));
                AssistantStack.InsertCommand(translationMinutes, SolutionCollection.InsertCommand(18023), FormType.InsertCommand(SolutionCollection.InsertCommand(18164)));
                mMinutes = new StringItem(translationMinutes);

                Dictionary<string, string> translationSeconds = new Dictionary<string, string>();
                AssistantStack.InsertCommand(translationSeconds, SolutionCollection.InsertCommand(18001), FormType.InsertCommand(SolutionCollection.InsertCommand(18181)));
                AssistantStack.InsertCommand(translationSeconds, SolutionCollection.InsertCommand(18023), FormType.InsertCommand(SolutionCollection.InsertCommand(18206)));
                mSeconds = new StringItem(translationSeconds);

                Dictionary<string, string> translationCancel = new Dictionary<string, string>();
                AssistantStack.InsertCommand(translationCancel, SolutionCollection.InsertCommand(18001), FormType.InsertCommand(SolutionCollection.InsertCommand(18231)));
                AssistantStack.InsertCommand(translationCancel, SolutionCollection.InsertCommand(18023), FormType.InsertCommand(SolutionCollection.InsertCommand(18248)));
                mCancel = new StringItem(translationCancel);

                Dictionary<string, string> translationYes = new Dictionary<string, string>();
                AssistantStack.InsertCommand(translationYes, SolutionCollection.InsertCommand(18001), FormType.InsertCommand(SolutionCollection.InsertCommand(18273)));
                AssistantStack.InsertCommand(translationYes, SolutionCollection.InsertCommand(18023), FormType.InsertCommand(SolutionCollection.InsertCommand(18282)));
                mYes = new StringItem(translationYes);

                Dictionary<string, string> translationNo = new Dictionary<string, string>();
                AssistantStack.InsertCommand(translationNo, SolutionCollection.InsertCommand(18001), FormType.InsertCommand(SolutionCollection.InsertCommand(18291)));
                // Unlike every other table, both entries for No take their value from the same
                // number, 18291, so changing the text behind it changes both entries at once.
                AssistantStack.InsertCommand(translationNo, SolutionCollection.InsertCommand(18023), FormType.InsertCommand(SolutionCollection.InsertCommand(18291)));
                mNo = new StringItem(translationNo);

                Dictionary<string, string> translationErrorGlobal = new Dictionary<string, string>();
                AssistantStack.InsertCommand(translationErrorGlobal, SolutionCollection.InsertCommand(18001), FormType.InsertCommand(SolutionCollection.InsertCommand(18300)));
                AssistantStack.InsertCommand(translationErrorGlobal, SolutionCollection.InsertCommand(18023), FormType.InsertCommand(SolutionCollection.InsertCommand(18486)));
                mErrorGlobal = new StringItem(translationErrorGlobal);

                Dictionary<string, string> translationErrorNoScript = new Dictionary<string, string>();
                AssistantStack.InsertCommand(translationErrorNoScript, SolutionCollection.InsertCommand(18001), FormType.InsertCommand(SolutionCollection.InsertCommand(18696)));
                AssistantStack.InsertCommand(translationErrorNoScript, SolutionCollection.InsertCommand(18023), FormType.InsertCommand(SolutionCollection.InsertCommand(18842)));
                mErrorNoScript = new StringItem(translationErrorNoScript);

                Dictionary<string, string> translationError = new Dictionary<string, string>();
                AssistantStack.InsertCommand(translationError, SolutionCollection.InsertCommand(18001), FormType.InsertCommand(SolutionCollection.InsertCommand(19020)));
                AssistantStack.InsertCommand(translationError, SolutionCollection.InsertCommand(18023), FormType.InsertCommand(SolutionCollection.InsertCommand(19037)));
                mError = new StringItem(translationError);

                Dictionary<string, string> translationToday = new Dictionary<string, string>();
                AssistantStack.InsertCommand(translationToday, SolutionCollection.InsertCommand(18001), FormType.InsertCommand(SolutionCollection.InsertCommand(19054)));
                AssistantStack.InsertCommand(translationToday, SolutionCollection.InsertCommand(18023), FormType.InsertCommand(SolutionCollection.InsertCommand(19071)));
                mToday = new StringItem(translationToday);

                Dictionary<string, string> translationCookieConfirm = new Dictionary<string, string>();
                AssistantStack.InsertCommand(translationCookieConfirm, SolutionCollection.InsertCommand(18001), FormType.InsertCommand(SolutionCollection.InsertCommand(19088)));
                AssistantStack.InsertCommand(translationCookieConfirm, SolutionCollection.InsertCommand(18023), FormType.InsertCommand(SolutionCollection.InsertCommand(19466)));
                mCookieConfirm = new StringItem(translationCookieConfirm);

                Dictionary<string, string> translationSessionExpired = new Dictionary<string, string>();
                AssistantStack.InsertCommand(translationSessionExpired, SolutionCollection.InsertCommand(18001), FormType.InsertCommand(SolutionCollection.InsertCommand(19812)));
                AssistantStack.InsertCommand(translationSessionExpired, SolutionCollection.InsertCommand(18023), FormType.InsertCommand(SolutionCollection.InsertCommand(19917)));
                mSessionExpired = new StringItem(translationSessionExpired);

                // Last table in this constructor; when adding a string, follow the same four steps
                // and add a matching private field and getter.
                Dictionary<string, string> translationWarning = new Dictionary<string, string>();
                AssistantStack.InsertCommand(translationWarning, SolutionCollection.InsertCommand(18001), FormType.InsertCommand(SolutionCollection.InsertCommand(20022)));
                AssistantStack.InsertCommand(translationWarning, SolutionCollection.InsertCommand(18023), FormType.InsertCommand(SolutionCollection.InsertCommand(20047)));
                mWarning = new StringItem(translationWarning);

            }
            /// <summary>
            /// Nothing is cached: each read calls SymbolStream.InsertCommand on mYears again and
            /// returns its result. The same holds for every getter below.
            /// </summary>
            public string Years { get { return SymbolStream.InsertCommand(mYears); } }
            public string Months { get { return SymbolStream.InsertCommand(mMonths); } }
            public string Days { get { return SymbolStream.InsertCommand(mDays); } }
            public string Hours { get { return SymbolStream.InsertCommand(mHours); } }
            public string Minutes { get { return SymbolStream.InsertCommand(mMinutes); } }
            public string Seconds { get { return SymbolStream.InsertCommand(mSeconds); } }
            public string Cancel { get { return SymbolStream.InsertCommand(mCancel); } }
            public string Yes { get { return SymbolStream.InsertCommand(mYes); } }
            /// <summary>
            /// Reads mNo, whose two entries share one value source, as built in the constructor.
            /// </summary>
            public string No { get { return SymbolStream.InsertCommand(mNo); } }
            public string ErrorGlobal { get { return SymbolStream.InsertCommand(mErrorGlobal); } }
            public string ErrorNoScript { get { return SymbolStream.InsertCommand(mErrorNoScript); } }
            public string Error { get { return SymbolStream.InsertCommand(mError); } }
            public string Today { get { return SymbolStream.InsertCommand(mToday); } }
            public string CookieConfirm { get { return SymbolStream.InsertCommand(mCookieConfirm); } }
            public string SessionExpired { get { return SymbolStream.InsertCommand(mSessionExpired); } }
            public string Warning { get { return SymbolStream.InsertCommand(mWarning); } }
        }

        /// <summary>
        /// Built during LanguageClass construction, in the same way as General; public and
        /// reassignable.
        /// </summary>
        public FormUtiClass FormUti = new FormUtiClass();

        /// <summary>
        /// Holds three strings, built with the same key pair and dictionary-to-StringItem pattern
        /// as GeneralClass.
        /// </summary>
        public class FormUtiClass
        {
            private StringItem mImageFileFormat;
            private StringItem mImageFileAll;
            private StringItem mFileAll;
            /// <summary>
            /// Builds the three tables in field order; each uses keys 18001 and 18023 and two value
            /// numbers specific to that string.
            /// </summary>
            public FormUtiClass()
            {
                Dictionary<string, string> translationImageFileFormat = new Dictionary<string, string>();
                // Traced for ImageFileFormat: key 18001 is paired with
                // FormType.InsertCommand(SolutionCollection.InsertCommand(20080)), and on the next
                // line key 18023 is paired with the value built from 20105.
                AssistantStack.InsertCommand(translationImageFileFormat, SolutionCollection.InsertCommand(18001), FormType.InsertCommand(SolutionCollection.InsertCommand(20080)));
                AssistantStack.InsertCommand(translationImageFileFormat, SolutionCollection.InsertCommand(18023), FormType.InsertCommand(SolutionCollection.InsertCommand(20105)));
                mImageFileFormat = new StringItem(translationImageFileFormat);

                Dictionary<string, string> translationImageFileAll = new Dictionary<string, string>();
                AssistantStack.InsertCommand(translationImageFileAll, SolutionCollection.InsertCommand(18001), FormType.InsertCommand(SolutionCollection.InsertCommand(20130)));
                AssistantStack.InsertCommand(translationImageFileAll, SolutionCollection.InsertCommand(18023), FormType.InsertCommand(SolutionCollection.InsertCommand(20171)));
                mImageFileAll = new StringItem(translationImageFileAll);

                Dictionary<string, string> translationFileAll = new Dictionary<string, string>();
                AssistantStack.InsertCommand(translationFileAll, SolutionCollection.InsertCommand(18001), FormType.InsertCommand(SolutionCollection.InsertCommand(20228)));
                AssistantStack.InsertCommand(translationFileAll, SolutionCollection.InsertCommand(18023), FormType.InsertCommand(SolutionCollection.InsertCommand(20269)));
                mFileAll = new StringItem(translationFileAll);

            }
            /// <summary>
            /// Each read passes the stored item to SymbolStream.InsertCommand again; no result is
            /// kept in this class.
            /// </summary>
            public string ImageFileFormat { get { return SymbolStream.InsertCommand(mImageFileFormat); } }
            public string ImageFileAll { get { return SymbolStream.InsertCommand(mImageFileAll); } }
            public string FileAll { get { return SymbolStream.InsertCommand(mFileAll); } }
        }

        /// <summary>
        /// Because of C# name lookup, inside LanguageClass and its nested classes the simple name
        /// Math resolves to this member before it reaches System.Math from the using directive.
        /// Code placed there that needs the library class must write System.Math in full.
        /// </summary>
        public MathClass Math = new MathClass();

        /// <summary>
        /// Holds two strings, built the same way as the other groups.
        /// </summary>
        public class MathClass
        {
            private StringItem mErrorDeriveAnEquation;
            private StringItem mErrorUnableToDeriveComplexExponents;
            /// <summary>
            /// Same construction pattern, with value numbers 20318 and 20391 for the first string
            /// and 20480 and 20634 for the second.
            /// </summary>
            public MathClass()
            {
                Dictionary<string, string> translationErrorDeriveAnEquation = new Dictionary<string, string>();
                AssistantStack.InsertCommand(translationErrorDeriveAnEquation, SolutionCollection.InsertCommand(18001), FormType.InsertCommand(SolutionCollection.InsertCommand(20318)));
                AssistantStack.InsertCommand(translationErrorDeriveAnEquation, SolutionCollection.InsertCommand(18023), FormType.InsertCommand(SolutionCollection.InsertCommand(20391)));
                mErrorDeriveAnEquation = new StringItem(translationErrorDeriveAnEquation);

                Dictionary<string, string> translationErrorUnableToDeriveComplexExponents = new Dictionary<string, string>();
                AssistantStack.InsertCommand(translationErrorUnableToDeriveComplexExponents, SolutionCollection.InsertCommand(18001), FormType.InsertCommand(SolutionCollection.InsertCommand(20480)));
                AssistantStack.InsertCommand(translationErrorUnableToDeriveComplexExponents, SolutionCollection.InsertCommand(18023), FormType.InsertCommand(SolutionCollection.InsertCommand(20634)));
                mErrorUnableToDeriveComplexExponents = new StringItem(translationErrorUnableToDeriveComplexExponents);

            }
            /// <summary>
            /// Both getters return SymbolStream.InsertCommand applied to their stored StringItem,
            /// evaluated on every read.
            /// </summary>
            public string ErrorDeriveAnEquation { get { return SymbolStream.InsertCommand(mErrorDeriveAnEquation); } }
            public string ErrorUnableToDeriveComplexExponents { get { return SymbolStream.InsertCommand(mErrorUnableToDeriveComplexExponents); } }
        }

    }

}
