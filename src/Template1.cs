namespace ZalviLin
{
    using System;
    using System.Collections;

    // The page settings (input records) of one card face as saved in a design file.
    [Serializable]
    public class Template1 : CollectionBase
    {
        public void Add2(input record)
        {
            List.Add(record);
        }
    }
}
