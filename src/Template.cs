namespace ZalviLin
{
    using System;
    using System.Collections;

    // The list of element records of one card face: its undo/redo history and what a design file saves.
    [Serializable]
    public class Template : CollectionBase
    {
        public void Add1(Classinputstore record)
        {
            List.Add(record);
        }

        public Classinputstore this[int index]
        {
            get { return (Classinputstore)List[index]; }
        }
    }
}
