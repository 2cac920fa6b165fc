/*
 * Builds the text of one GPP section item from three parts: a leading "0" or "1" telling whether a
 * second value follows, then the Fibonacci encoding of the first value, then the encoding of
 * offsetToLastID when one is given.
 */
namespace SolviTro{
    public class GPPSection
    {

    private bool isFirstItem;

    /// <summary>
    /// Holds the section ID for the first item and the offset from the previous ID for any later
    /// item; isFirstItem decides which meaning constructItemString uses.
    /// </summary>
    private int sectionOrOffsetId;

    private int? offsetToLastID;

    public GPPSection(bool isFirstItem, int sectionOrOffsetId, int? offsetToLastID = null)
    {
        this.isFirstItem = isFirstItem;
        this.sectionOrOffsetId = sectionOrOffsetId;
        this.offsetToLastID = offsetToLastID;
    }

    public string? constructItemString()
    {
        return isFirstItem ? encodeFirstItem(sectionOrOffsetId, offsetToLastID) : encodeSubsequentItem(sectionOrOffsetId, offsetToLastID);
    }

    private string? encodeFirstItem(int sectionID, int? offsetToLastID )
    {
        var sectionEncoded =  FibonacciEncoder.performEncoding(sectionID);

        // An empty encoding of the main value yields null for the whole item rather than a bare
        // flag.
        if (string.IsNullOrEmpty(sectionEncoded) ) return null;

        // Example: offsetToLastID = 3 gives "1" followed by the encoding of sectionID and then the
        // encoding of 3, while null gives "0" followed by the encoding of sectionID only.
        var fieldEncodingType = !offsetToLastID.HasValue ? "0" : "1";

        var encodedString = fieldEncodingType;
        encodedString +=sectionEncoded ;
    
        if(offsetToLastID.HasValue){
            var offsetEncoded =  FibonacciEncoder.performEncoding(offsetToLastID.Value);
            if( !string.IsNullOrEmpty(offsetEncoded) ){
                encodedString += offsetEncoded;
            }
        }

        return encodedString;
    }

    private string? encodeSubsequentItem(int offsetToPreviousID, int? offsetToLastID)
    {
        var offsetEncoded =  FibonacciEncoder.performEncoding(offsetToPreviousID);

        if ( string.IsNullOrEmpty(offsetEncoded) ) return null;

        var fieldEncodingType =  offsetToLastID == null ? "0" : "1";

        var encodedString = fieldEncodingType;
        encodedString += offsetEncoded;
    
        if(offsetToLastID.HasValue){
            var offsetToLastEncoded = FibonacciEncoder.performEncoding(offsetToLastID.Value);
            if( !string.IsNullOrEmpty(offsetToLastEncoded) ){
                encodedString += offsetToLastEncoded;
            }
        }
        
        return encodedString;
    }

  }
}
