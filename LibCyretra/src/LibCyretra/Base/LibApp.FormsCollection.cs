/*
 * Keeps a static list of forms. AddFormToCollection adds a form only when it is not already
 * listed, so no form appears twice. RemoveFormFromCollection drops a form, and InitFormsCollection
 * replaces the list with an empty one.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace LibCyretra.Base
{
    public partial class LibApp
    {
        private static List<Form> mForms = new List<Form>();

        /// <summary>The windows the program keeps track of while they are open.</summary>
        public static void InitFormsCollection()
        {
            mForms = new List<Form>();
        }

        public static void AddFormToCollection(Form refForm)
        {
            if (!mForms.Contains(refForm))
                mForms.Add(refForm);
        }

        public static void RemoveFormFromCollection(Form refForm)
        {
            mForms.Remove(refForm);
        }
    }
}
