/*
 * COM interface contract for an external indicator engine, identified by a fixed GUID. Its methods
 * fall into groups: engine setup and teardown, indicator creation and configuration, bar feeding,
 * reading back series values and draw objects, and order handling. Almost every per-indicator call
 * takes the int id that CreateIndicator returns. Most methods return an int status, while readers
 * return values directly or through ref parameters.
 */
namespace IndCOM
{
    [System.Runtime.InteropServices.GuidAttribute("EE9990DC-0542-41cd-8F86-E378DE5AF2E6")]
    public interface IIndCom
    {
        int log(string msg);
        int SetDiagnostic(int flag);

        /// <summary>
        /// MapAdd and MapGet take a numbered map id with a 64-bit key, and MapGet returns a 64-bit
        /// value.
        /// </summary>
        int MapAdd(int id, long key, long value);
        long MapGet(int id, long key);

        int Init(string platform);
        int SetDirectories(string installDir, string userDir);
        int DeInit();

        int CreateIndicator(string indName);
        int DestroyIndicator(int id, double debug);
        int Setup(int id, string symbolName, double tickSize, double pointValue, string period, double periodValue);

        /// <summary>
        /// Three ways to pass a bar, differing only in how time is sent: a string, a double, or a
        /// DateTime. The bar number, prices, volume and historical flag are the same in all three.
        /// </summary>
        int BarTS(int id, int barNo, string time, double open, double high, double low, double close, int volume, int historical);
        int Bar_eSignal(int id, int barNo, double time, double open, double high, double low, double close, int volume, int historical);
        int Bar(int id, int barNo, System.DateTime time, double open, double high, double low, double close, int volume, int historical);

        int SetPropertyString(int id, string properyName, string value);
        int SetPropertyInt(int id, string properyName, int value);
        int SetPropertyDouble(int id, string properyName, double value);
        int SetPropertyBool(int id, string properyName, bool value);

        string GetPropertyString(int id, string properyName);

        string GetString(int id, int strId);

        double GetSeriesValue(int id, string seriesName, int barsAgo);

        long GetDrawObject_Removed(int id);
        long GetDrawObjects(int id);

        int GetDrawObjectType(int id, long tag);

        /// <summary>
        /// Draw object readers return their fields through ref parameters. Text and font name come
        /// back as ints, not strings, and GetString accepts an int string id.
        /// </summary>
        int GetDraw_Line(int id, long tag, ref int barNo, ref double price1, ref int barNo2, ref double price2, ref int width, ref int color);

        int GetDraw_Text(int id, long tag, ref int text, ref int barNo, ref double price, ref int color, ref int fontName, ref double fontSize, ref int hAlign, ref int vAlign);

        int GetDraw_Marker(int id, long tag, ref int text, ref int barNo, ref double price, ref int textColor, ref int fontName, ref double fontSize, ref int frame, ref int markerColor, ref int direction, ref int width);

        int GetDraw_Rectangle(int id, long tag, ref int barNo1, ref double price1, ref int barNo2, ref double price2, ref int width, ref int color);

        int GetObject_Alert(int id, long tag, ref int msg, ref int foreColor, ref int backColor, ref int emailSubject);

        int GetObject_PlaySound(int id, long tag, ref int fileName);

        int GetBarColor(int id, ref int color);

        /// <summary>
        /// SetMouseClick, ClearMouseClicks and ButtonOp are mirrored by IPlotPainter, which drops
        /// the id argument.
        /// </summary>
        int SetMouseClick(int id, int barNo, double price);

        int ClearMouseClicks(int id);

        int ButtonOp(int id, string op);

        int Entry(int id, string name, int direction, int qnt);

        int EntryLimit(int id, string name, int direction, double price, int qnt);

        int SetStopLoss(int id, double price);

        int SetProfitTarget(int id, int index, int qnt, double price);

        int ExecuteOrder(int id);

        int CancelOrder(int id);

        int GetPosition(int id);

        int Test(int id, string msgStr, ref int msg);
    }
}
