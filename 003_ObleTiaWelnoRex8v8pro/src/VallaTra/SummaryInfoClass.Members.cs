/*
 * Reads and writes eight named summary fields of the document's native properties. Each property
 * passes a fixed key string to Module1.GetSummaryText or SetSummaryText. All accessors call
 * EnsureObject first, so a disposed wrapper fails before any native call or argument check.
 * Setters reject null with ArgumentNullException but pass empty strings through unchanged. The
 * getters add no checks of their own, so what they return for an unset field is whatever
 * GetSummaryText gives.
 */
using System;
using ObleTia.WelnoRex;
namespace VallaTra {

    internal partial class SummaryInfoClass
    {
        /// <summary>
        /// The key string is the only thing that ties a property to its field, so a copied property
        /// with an unchanged key would read and write the same field as its source.
        /// </summary>
        public override unsafe string Title {
            get {
                EnsureObject();
                return Module1.GetSummaryText(this.GetNativeDocumentProperties(), "Title");
            }
            set {
                EnsureObject();
                // EnsureObject runs before this check, so on a disposed object the disposed-object
                // error wins over the null error.
                if (value == null)
                    throw new ArgumentNullException();
                Module1.SetSummaryText(this.GetNativeDocumentProperties(), "Title", value);
            }
        }

        /// <summary>
        /// Subject follows the Title pattern with its own key.
        /// </summary>
        public override unsafe string Subject {
            get {
                EnsureObject();
                return Module1.GetSummaryText(this.GetNativeDocumentProperties(), "Subject");
            }
            set {
                EnsureObject();
                if (value == null)
                    throw new ArgumentNullException();
                Module1.SetSummaryText(this.GetNativeDocumentProperties(), "Subject", value);
            }
        }

        public override unsafe string Author {
            get {
                EnsureObject();
                return Module1.GetSummaryText(this.GetNativeDocumentProperties(), "Author");
            }
            set {
                EnsureObject();
                if (value == null)
                    throw new ArgumentNullException();
                Module1.SetSummaryText(this.GetNativeDocumentProperties(), "Author", value);
            }
        }

        /// <summary>
        /// Keywords is stored as one string; no splitting or joining happens here.
        /// </summary>
        public override unsafe string Keywords {
            get {
                EnsureObject();
                return Module1.GetSummaryText(this.GetNativeDocumentProperties(), "Keywords");
            }
            set {
                EnsureObject();
                if (value == null)
                    throw new ArgumentNullException();
                Module1.SetSummaryText(this.GetNativeDocumentProperties(), "Keywords", value);
            }
        }

        /// <summary>
        /// Comments, like every setter here, accepts an empty string, so a field is cleared by
        /// setting "" rather than null.
        /// </summary>
        public override unsafe string Comments {
            get {
                EnsureObject();
                return Module1.GetSummaryText(this.GetNativeDocumentProperties(), "Comments");
            }
            set {
                EnsureObject();
                if (value == null)
                    throw new ArgumentNullException();
                Module1.SetSummaryText(this.GetNativeDocumentProperties(), "Comments", value);
            }
        }

        public override unsafe string Manager {
            get {
                EnsureObject();
                return Module1.GetSummaryText(this.GetNativeDocumentProperties(), "Manager");
            }
            set {
                EnsureObject();
                if (value == null)
                    throw new ArgumentNullException();
                Module1.SetSummaryText(this.GetNativeDocumentProperties(), "Manager", value);
            }
        }

        public override unsafe string Company {
            get {
                EnsureObject();
                return Module1.GetSummaryText(this.GetNativeDocumentProperties(), "Company");
            }
            set {
                EnsureObject();
                if (value == null)
                    throw new ArgumentNullException();
                Module1.SetSummaryText(this.GetNativeDocumentProperties(), "Company", value);
            }
        }

        /// <summary>
        /// Category is the last of the eight keys; a new field needs another property with the same
        /// get, check and set shape.
        /// </summary>
        public override unsafe string Category {
            get {
                EnsureObject();
                return Module1.GetSummaryText(this.GetNativeDocumentProperties(), "Category");
            }
            set {
                EnsureObject();
                if (value == null)
                    throw new ArgumentNullException();
                Module1.SetSummaryText(this.GetNativeDocumentProperties(), "Category", value);
            }
        }
    }
}
