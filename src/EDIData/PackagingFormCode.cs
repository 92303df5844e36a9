/*
 * Holds a fixed lookup table that pairs three-letter packaging form codes with readable names. The
 * one static method builds the whole table in memory on every call and returns it as a list, so
 * callers look up a code by scanning that list. No state is shared between calls: each call
 * creates new objects, so a caller that edits or reorders its copy does not affect any other
 * caller. The third field, Type, is set to an empty string for every entry.
 */
using System;
using System.Collections.Generic;

namespace InvoiceXMLConvertEdi210.EDIData
{
    /// <summary>
    /// Has no access modifier, so the class is internal and visible only inside its own assembly.
    /// It is used both as the row type of the table and as the owner of the static method that
    /// builds it.
    /// </summary>
    class PackagingFormCode
    {
        /// <summary>
        /// Holds the packaging form code. Every entry built below uses exactly three uppercase
        /// letters, and no code appears twice, so a match on Code finds at most one entry. Matching
        /// is case-sensitive unless the caller chooses otherwise: with an ordinal comparison, "DRM"
        /// finds the entry named "Drum", but "drm" finds nothing.
        /// </summary>
        public string Code { get; set; }
        /// <summary>
        /// Holds the readable description for the code. Some names contain commas, parentheses,
        /// hyphens or slashes, such as "Box, with inner container" and "Intermodal
        /// Trailer/Container Load (Rail)". Any caller that writes names into delimited text has to
        /// allow for those characters.
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// Every entry in the table sets this to an empty string rather than leaving it null.
        /// Callers can therefore call string methods on it for any entry from this list without a
        /// null check. Because the setter is public, a caller can still overwrite it on its own
        /// copy.
        /// </summary>
        public string Type { get; set; }

        /// <summary>
        /// Builds the list by appending one new object per code and returns it. There is no
        /// caching, so each call allocates the full set of 134 entries again. A caller that looks
        /// up many codes gets better performance by calling this once and keeping the result, for
        /// example in a dictionary keyed by Code. Keying by Code cannot fail on a duplicate,
        /// because the codes are distinct.
        /// </summary>
        public static List<PackagingFormCode> GetPackagingFormCode()
        {
            // Starts with the list's default capacity. The list grows by reallocation as the
            // entries are appended, which costs little at this size.
            var resultList = new List<PackagingFormCode>();
            // Entries are appended in ascending ordinal order of Code, from AMM here to WRP at the
            // end. The order of these Add calls is exactly the order of the returned list, so the
            // first element is AMM and the last is WRP.
            resultList.Add(new PackagingFormCode { Code = "AMM", Name = "Ammo Pack", Type = "" });
            resultList.Add(new PackagingFormCode { Code = "BAG", Name = "Bag", Type = "" });
            resultList.Add(new PackagingFormCode { Code = "BAL", Name = "Bale", Type = "" });
            resultList.Add(new PackagingFormCode { Code = "BBL", Name = "Barrel", Type = "" });
            resultList.Add(new PackagingFormCode { Code = "BDL", Name = "Bundle", Type = "" });
            resultList.Add(new PackagingFormCode { Code = "BEM", Name = "Beam", Type = "" });
            resultList.Add(new PackagingFormCode { Code = "BIC", Name = "Bing Chest", Type = "" });
            resultList.Add(new PackagingFormCode { Code = "BIN", Name = "Bin", Type = "" });
            resultList.Add(new PackagingFormCode { Code = "BKG", Name = "Bulk Bag", Type = "" });
            resultList.Add(new PackagingFormCode { Code = "BLK", Name = "Bulk", Type = "" });
            resultList.Add(new PackagingFormCode { Code = "BOB", Name = "Bobbin", Type = "" });
            resultList.Add(new PackagingFormCode { Code = "BOT", Name = "Bottle", Type = "" });
            // BOX and BXI further down are separate codes with separate names. A lookup has to
            // match the whole three-letter code, not a prefix, to tell them apart.
            resultList.Add(new PackagingFormCode { Code = "BOX", Name = "Box", Type = "" });
            resultList.Add(new PackagingFormCode { Code = "BRG", Name = "Barge", Type = "" });
            resultList.Add(new PackagingFormCode { Code = "BSK", Name = "Basket or hamper", Type = "" });
            resultList.Add(new PackagingFormCode { Code = "BXI", Name = "Box, with inner container", Type = "" });
            resultList.Add(new PackagingFormCode { Code = "BXT", Name = "Bucket", Type = "" });
            resultList.Add(new PackagingFormCode { Code = "CAB", Name = "Cabinet", Type = "" });
            resultList.Add(new PackagingFormCode { Code = "CAG", Name = "Cage", Type = "" });
            resultList.Add(new PackagingFormCode { Code = "CAN", Name = "Can", Type = "" });
            resultList.Add(new PackagingFormCode { Code = "CAR", Name = "Carrier", Type = "" });
            resultList.Add(new PackagingFormCode { Code = "CAS", Name = "Case", Type = "" });
            resultList.Add(new PackagingFormCode { Code = "CBC", Name = "Containers of Bulk Cargo", Type = "" });
            resultList.Add(new PackagingFormCode { Code = "CBY", Name = "Carboy", Type = "" });
            resultList.Add(new PackagingFormCode { Code = "CCS", Name = "Can Case", Type = "" });
            resultList.Add(new PackagingFormCode { Code = "CHE", Name = "Cheeses", Type = "" });
            resultList.Add(new PackagingFormCode { Code = "CHS", Name = "Chest", Type = "" });
            resultList.Add(new PackagingFormCode { Code = "CLD", Name = "Car Load, Rail", Type = "" });
            resultList.Add(new PackagingFormCode { Code = "CNA", Name = "Household Goods Containers, Wood", Type = "" });
            // This name is far longer than most others in the table. None of the fields has any
            // length limit, so any consumer that has a fixed-width field for Name must allow for a
            // value of this size.
            resultList.Add(new PackagingFormCode { Code = "CNB", Name = "Container, MAC-ISO (Military Airlift Container - International Standards Organization) Light Weight 8x8x20 Foot Air", Type = "" });
            resultList.Add(new PackagingFormCode { Code = "CNC", Name = "Container, Navy Cargo Transporter", Type = "" });
            resultList.Add(new PackagingFormCode { Code = "CND", Name = "Container, Commercial Highway Lift", Type = "" });
            resultList.Add(new PackagingFormCode { Code = "CNE", Name = "Engine Container", Type = "" });
            resultList.Add(new PackagingFormCode { Code = "CNF", Name = "Multiwall Container Secured to Warehouse Pallet", Type = "" });
            resultList.Add(new PackagingFormCode { Code = "CNT", Name = "Container", Type = "" });
            resultList.Add(new PackagingFormCode { Code = "CNX", Name = "CONEX - Container Express", Type = "" });
            resultList.Add(new PackagingFormCode { Code = "COL", Name = "Coil", Type = "" });
            resultList.Add(new PackagingFormCode { Code = "CON", Name = "Cones", Type = "" });
            resultList.Add(new PackagingFormCode { Code = "COR", Name = "Core", Type = "" });
            resultList.Add(new PackagingFormCode { Code = "CRD", Name = "Cradle", Type = "" });
            resultList.Add(new PackagingFormCode { Code = "CRT", Name = "Crate", Type = "" });
            resultList.Add(new PackagingFormCode { Code = "CSK", Name = "Cask", Type = "" });
            resultList.Add(new PackagingFormCode { Code = "CTN", Name = "Carton", Type = "" });
            resultList.Add(new PackagingFormCode { Code = "CUB", Name = "Cube", Type = "" });
            resultList.Add(new PackagingFormCode { Code = "CYL", Name = "Cylinder", Type = "" });
            resultList.Add(new PackagingFormCode { Code = "DBK", Name = "Dry Bulk", Type = "" });
            // DRK and DSK are the double-length variants of rack and skid. Their plain forms, RCK
            // and SKD, are separate entries further down with their own codes.
            resultList.Add(new PackagingFormCode { Code = "DRK", Name = "Double-length Rack", Type = "" });
            resultList.Add(new PackagingFormCode { Code = "DRM", Name = "Drum", Type = "" });
            resultList.Add(new PackagingFormCode { Code = "DSK", Name = "Double-length Skid", Type = "" });
            resultList.Add(new PackagingFormCode { Code = "DTB", Name = "Double-length Tote Bin", Type = "" });
            resultList.Add(new PackagingFormCode { Code = "DUF", Name = "Duffle Bag", Type = "" });
            resultList.Add(new PackagingFormCode { Code = "ENV", Name = "Envelope", Type = "" });
            resultList.Add(new PackagingFormCode { Code = "FIR", Name = "Firkin", Type = "" });
            resultList.Add(new PackagingFormCode { Code = "FLO", Name = "Flo-bin", Type = "" });
            resultList.Add(new PackagingFormCode { Code = "FLX", Name = "Liner Bag Liquid", Type = "" });
            resultList.Add(new PackagingFormCode { Code = "FRM", Name = "Frame", Type = "" });
            resultList.Add(new PackagingFormCode { Code = "FSK", Name = "Flask", Type = "" });
            resultList.Add(new PackagingFormCode { Code = "FWR", Name = "Forward Reel", Type = "" });
            resultList.Add(new PackagingFormCode { Code = "GOH", Name = "Garments on Hangers", Type = "" });
            resultList.Add(new PackagingFormCode { Code = "HED", Name = "Heads of Beef", Type = "" });
            resultList.Add(new PackagingFormCode { Code = "HGH", Name = "Hogshead", Type = "" });
            resultList.Add(new PackagingFormCode { Code = "HPR", Name = "Hamper", Type = "" });
            resultList.Add(new PackagingFormCode { Code = "HPT", Name = "Hopper Truck", Type = "" });
            resultList.Add(new PackagingFormCode { Code = "HRB", Name = "On Hanger or Rack in Boxes", Type = "" });
            // The half-standard entries, HRK and HTB, and the knockdown entries, KRK and KTB, are
            // each separate codes. They are not built from the plain rack and tote bin codes, so
            // each one must be matched on its own.
            resultList.Add(new PackagingFormCode { Code = "HRK", Name = "Half-standard Rack", Type = "" });
            resultList.Add(new PackagingFormCode { Code = "HTB", Name = "Half-Standard Tote Bin", Type = "" });
            resultList.Add(new PackagingFormCode { Code = "JAR", Name = "Jar", Type = "" });
            resultList.Add(new PackagingFormCode { Code = "JUG", Name = "Jug", Type = "" });
            resultList.Add(new PackagingFormCode { Code = "KEG", Name = "Keg", Type = "" });
            resultList.Add(new PackagingFormCode { Code = "KIT", Name = "Kit", Type = "" });
            resultList.Add(new PackagingFormCode { Code = "KRK", Name = "Knockdown Rack", Type = "" });
            resultList.Add(new PackagingFormCode { Code = "KTB", Name = "Knockdown Tote Bin", Type = "" });
            resultList.Add(new PackagingFormCode { Code = "LBK", Name = "Liquid Bulk", Type = "" });
            resultList.Add(new PackagingFormCode { Code = "LIF", Name = "Lifts", Type = "" });
            resultList.Add(new PackagingFormCode { Code = "LOG", Name = "Log", Type = "" });
            resultList.Add(new PackagingFormCode { Code = "LSE", Name = "Loose", Type = "" });
            resultList.Add(new PackagingFormCode { Code = "LUG", Name = "Lug", Type = "" });
            resultList.Add(new PackagingFormCode { Code = "LVN", Name = "Lift Van", Type = "" });
            resultList.Add(new PackagingFormCode { Code = "MLV", Name = "MILVAN - Military Van", Type = "" });
            resultList.Add(new PackagingFormCode { Code = "MRP", Name = "Multi-Roll Pack", Type = "" });
            resultList.Add(new PackagingFormCode { Code = "MSV", Name = "MSCVAN - Military Sealift Command Van", Type = "" });
            resultList.Add(new PackagingFormCode { Code = "MXD", Name = "Mixed Type Pack", Type = "" });
            resultList.Add(new PackagingFormCode { Code = "NOL", Name = "Noil", Type = "" });
            resultList.Add(new PackagingFormCode { Code = "OVW", Name = "Overwrap", Type = "" });
            resultList.Add(new PackagingFormCode { Code = "PAL", Name = "Pail", Type = "" });
            // Both PCK and PKG appear in the table with different names. A lookup by name rather
            // than by code has to use the exact text of the Name field to pick the intended one.
            resultList.Add(new PackagingFormCode { Code = "PCK", Name = "Packed - not otherwise specified", Type = "" });
            resultList.Add(new PackagingFormCode { Code = "PCS", Name = "Pieces", Type = "" });
            resultList.Add(new PackagingFormCode { Code = "PIR", Name = "Pims", Type = "" });
            resultList.Add(new PackagingFormCode { Code = "PKG", Name = "Package", Type = "" });
            resultList.Add(new PackagingFormCode { Code = "PLF", Name = "Platform", Type = "" });
            resultList.Add(new PackagingFormCode { Code = "PLN", Name = "Pipeline", Type = "" });
            resultList.Add(new PackagingFormCode { Code = "PLT", Name = "Pallet", Type = "" });
            resultList.Add(new PackagingFormCode { Code = "POV", Name = "Private Vehicle", Type = "" });
            resultList.Add(new PackagingFormCode { Code = "PRK", Name = "Pipe Rack", Type = "" });
            resultList.Add(new PackagingFormCode { Code = "QTR", Name = "Quarter of Beef", Type = "" });
            resultList.Add(new PackagingFormCode { Code = "RAL", Name = "Rail (Semiconductor)", Type = "" });
            resultList.Add(new PackagingFormCode { Code = "RCK", Name = "Rack", Type = "" });
            resultList.Add(new PackagingFormCode { Code = "REL", Name = "Reel", Type = "" });
            resultList.Add(new PackagingFormCode { Code = "ROL", Name = "Roll", Type = "" });
            resultList.Add(new PackagingFormCode { Code = "RVR", Name = "Reverse Reel", Type = "" });
            resultList.Add(new PackagingFormCode { Code = "SAK", Name = "Sack", Type = "" });
            resultList.Add(new PackagingFormCode { Code = "SBC", Name = "Liner Bag Dry", Type = "" });
            resultList.Add(new PackagingFormCode { Code = "SCS", Name = "Suitcase", Type = "" });
            resultList.Add(new PackagingFormCode { Code = "SHK", Name = "Shook", Type = "" });
            resultList.Add(new PackagingFormCode { Code = "SHT", Name = "Sheet", Type = "" });
            resultList.Add(new PackagingFormCode { Code = "SID", Name = "Side of Beef", Type = "" });
            // SKD and SKE differ only in their last letter and have different names. This is
            // another place where a partial match on Code would return the wrong entry.
            resultList.Add(new PackagingFormCode { Code = "SKD", Name = "Skid", Type = "" });
            resultList.Add(new PackagingFormCode { Code = "SKE", Name = "Skid, elevating or lift truck", Type = "" });
            resultList.Add(new PackagingFormCode { Code = "SLP", Name = "Slip Sheet", Type = "" });
            resultList.Add(new PackagingFormCode { Code = "SLV", Name = "Sleeve", Type = "" });
            resultList.Add(new PackagingFormCode { Code = "SPI", Name = "Spin Cylinders", Type = "" });
            resultList.Add(new PackagingFormCode { Code = "SPL", Name = "Spool", Type = "" });
            resultList.Add(new PackagingFormCode { Code = "SVN", Name = "SEAVAN - Sea Van", Type = "" });
            resultList.Add(new PackagingFormCode { Code = "TBE", Name = "Tube", Type = "" });
            resultList.Add(new PackagingFormCode { Code = "TBN", Name = "Tote Bin", Type = "" });
            resultList.Add(new PackagingFormCode { Code = "TKR", Name = "Tank Car", Type = "" });
            resultList.Add(new PackagingFormCode { Code = "TKT", Name = "Tank Truck", Type = "" });
            // This name contains a slash and a parenthesised note in the same string. It is one of
            // the entries to test when checking how Name values are escaped in output.
            resultList.Add(new PackagingFormCode { Code = "TLD", Name = "Intermodal Trailer/Container Load (Rail)", Type = "" });
            resultList.Add(new PackagingFormCode { Code = "TNK", Name = "Tank", Type = "" });
            resultList.Add(new PackagingFormCode { Code = "TRC", Name = "Tierce", Type = "" });
            resultList.Add(new PackagingFormCode { Code = "TRI", Name = "Triwall Box", Type = "" });
            resultList.Add(new PackagingFormCode { Code = "TRK", Name = "Trunk and Chest", Type = "" });
            resultList.Add(new PackagingFormCode { Code = "TRU", Name = "Truck", Type = "" });
            resultList.Add(new PackagingFormCode { Code = "TRY", Name = "Tray", Type = "" });
            resultList.Add(new PackagingFormCode { Code = "TSS", Name = "Trunk, Salesmen Sample", Type = "" });
            resultList.Add(new PackagingFormCode { Code = "TTC", Name = "Tote Can", Type = "" });
            resultList.Add(new PackagingFormCode { Code = "TUB", Name = "Tub", Type = "" });
            resultList.Add(new PackagingFormCode { Code = "UNP", Name = "Unpacked", Type = "" });
            resultList.Add(new PackagingFormCode { Code = "UNT", Name = "Unit", Type = "" });
            resultList.Add(new PackagingFormCode { Code = "VEH", Name = "Vehicles", Type = "" });
            resultList.Add(new PackagingFormCode { Code = "VPK", Name = "Van Pack", Type = "" });
            resultList.Add(new PackagingFormCode { Code = "WHE", Name = "On Own Wheel", Type = "" });
            resultList.Add(new PackagingFormCode { Code = "WLC", Name = "Wheeled Carrier", Type = "" });
            // This is the last entry, and it keeps the list in code order. A new code inserted in
            // its alphabetical place keeps the list sorted, whereas appending it here would break
            // that order for any caller that depends on it.
            resultList.Add(new PackagingFormCode { Code = "WRP", Name = "Wrapped", Type = "" });


            // Returns the list of 134 entries. The method never returns null or an empty list, and
            // the caller receives a list that no other caller holds.
            return resultList;
        }
    }
}
