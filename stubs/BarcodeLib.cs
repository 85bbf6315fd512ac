namespace BarcodeLib
{
    public class Barcode
    {
    }
    public enum TYPE { UNSPECIFIED }
    public enum LabelPositions { TOPLEFT }
    public enum AlignmentPositions { CENTER }
}
