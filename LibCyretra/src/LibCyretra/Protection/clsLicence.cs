using System.Collections.Generic;

namespace LibCyretra.Protection
{
    public enum eLicenceCode
    {
        _GSPDSDEMO
    }

    /// <summary>One item of a licence, such as the demo item, which records whether the demo notice was shown.</summary>
    public class clsItemLicence
    {
        public clsItemLicence(eLicenceCode valCode) { Code = valCode; }

        public eLicenceCode Code { get; private set; }
        public bool DEMOCAPTURED { get; set; }
    }

    /// <summary>A licence: the set of its items.</summary>
    public class clsLicence
    {
        private readonly List<clsItemLicence> mItems;

        public clsLicence(params clsItemLicence[] valItems) { mItems = new List<clsItemLicence>(valItems); }

        public clsItemLicence Search(eLicenceCode valCode)
        {
            return mItems.Find(vlItem => vlItem.Code == valCode);
        }
    }
}
