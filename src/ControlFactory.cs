/*
 * Turns an element-type name into a new card element, and moves elements through the system
 * clipboard under a private format. Copying walks the element's class chain from its own type up
 * to, but not including, UserControl. It stores each public instance field whose value is
 * serializable, together with the name, bounds and background image, in a Hashtable. Pasting
 * rebuilds the element from the stored name and writes the stored fields back along the same
 * chain. The static cutflag, set through retflag, decides whether a paste keeps the element's ID.
 */
namespace ZalviLin
{
    using System;
    using System.Collections;
    using System.Drawing;
    using System.Reflection;
    using System.Windows.Forms;
    using ZalviLin.Controls;

    // Creates card elements by name and carries a cut or copied element with its properties through the clipboard.
    public class ControlFactory
    {
        /// <summary>
        /// Both copy and paste use this format name; paste returns null when the clipboard holds
        /// nothing under it.
        /// </summary>
        private const string ClipFormat = "ZalviLin.CardElement";

        // True while the clipboard holds a cut element that has not been pasted yet.
        private static bool cutflag;

        /// <summary>
        /// cutflag is static, so the value set here applies to the next paste from any
        /// ControlFactory instance.
        /// </summary>
        public void retflag(bool b, MainForm m)
        {
            cutflag = b;
        }

        public static UserControl2 CreateControltemp(string ctrlName, string wingfonttext, string wingfontname, string wordtext)
        {
            // Names match the Name each element sets in its own constructor, such as Arc or
            // RoundedRec, so a stored Name maps back to its type. wordtext is used only for
            // wordart, the two font strings only for Wingdingsfont, and an unknown name returns
            // null.
            switch (ctrlName)
            {
                case "TextLabel":
                    return new TextLabel();
                case "barcode":
                    return new barcode();
                case "line":
                    return new line();
                case "sign":
                    return new sign();
                case "wordart":
                    return new wordart(wordtext);
                case "UserControlrec":
                    return new UserControlrec();
                case "UserControl1":
                    return new UserControl1();
                case "UserControl_traingle":
                    return new UserControl_traingle();
                case "UserControl_star":
                    return new UserControl_star();
                case "RoundedRec":
                    return new RoundedRec();
                case "Pieshape":
                    return new Pieshape();
                case "CustomPolygon":
                    return new CustomPolygon();
                case "Arc":
                    return new Arc();
                case "Diamond":
                    return new Diamond();
                case "Wingdingsfont":
                    return new Wingdingsfont(wingfonttext, wingfontname);
                case "UserControl_picbox":
                    return new UserControl_picbox();
            }
            return null;
        }

        // The clipboard record: the element's name, bounds and background image, and every public
        // field of its element classes (UserControl2 and the element type).
        public static void CopyCtrl2ClipBoard(UserControl2 ctrl)
        {
            Hashtable record = new Hashtable();
            record["Name"] = ctrl.Name;
            record["Bounds"] = ctrl.Bounds;
            record["BackgroundImage"] = ctrl.BackgroundImage;
            Hashtable fields = new Hashtable();
            // DeclaredOnly makes each class in the chain report only its own fields, so no field
            // is read twice. Stopping at UserControl leaves out the WinForms base classes.
            for (Type t = ctrl.GetType(); t != typeof(UserControl); t = t.BaseType)
            {
                foreach (FieldInfo f in t.GetFields(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
                {
                    object value = f.GetValue(ctrl);
                    // Values whose type is not serializable are left out so the record can go onto
                    // the clipboard. A null is kept, so the paste writes that null back.
                    if (value == null || value.GetType().IsSerializable)
                    {
                        fields[f.Name] = value;
                    }
                }
            }
            record["Fields"] = fields;
            // false means the data is not kept on the clipboard after the application exits.
            Clipboard.SetDataObject(new DataObject(ClipFormat, record), false);
        }

        public static UserControl2 GetCtrlFromClipBoard(string wingfonttext, string wingfontname, string wordtext)
        {
            IDataObject ido = Clipboard.GetDataObject();
            if (ido == null || !ido.GetDataPresent(ClipFormat))
            {
                return null;
            }
            Hashtable record = (Hashtable)ido.GetData(ClipFormat);
            UserControl2 ctrl = CreateControltemp((string)record["Name"], wingfonttext, wingfontname, wordtext);
            Hashtable fields = (Hashtable)record["Fields"];
            // Fields missing from the record keep the values the new element's constructor gave
            // them.
            for (Type t = ctrl.GetType(); t != typeof(UserControl); t = t.BaseType)
            {
                foreach (FieldInfo f in t.GetFields(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
                {
                    if (fields.ContainsKey(f.Name))
                    {
                        f.SetValue(ctrl, fields[f.Name]);
                    }
                }
            }
            ctrl.Name = (string)record["Name"];
            ctrl.Bounds = (Rectangle)record["Bounds"];
            ctrl.BackgroundImage = (Image)record["BackgroundImage"];
            // The first paste after a cut moves the element and keeps its ID; any other paste is a
            // new element with its own ID.
            if (!cutflag)
            {
                ctrl.ID = ctrl.GetHashCode();
            }
            cutflag = false;
            return ctrl;
        }
    }
}
