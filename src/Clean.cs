/*
 * Rewrites text for web output and storage through chains of String.Replace calls, whose search
 * and replacement texts come from kLb2MfDRE by number, and through mapping files read with
 * Text.Textpath and split into pairs. Decode, Decodeinfo and ApiText first run their own
 * replacements. They then load keyword rows from the database through Conn into a DataSet and pass
 * each row to GetInnertLink, which wraps a keyword hit in a link unless the markers it tests for
 * rule the hit out. ApiText then renames every match of a regular expression, using the caller's
 * id and a running index. Nothing is kept between calls except the Application entry that ApiPic
 * writes, and the methods that use HttpContext.Current need an active request.
 */
using System;
using System.Configuration;
using System.Data;
using System.Data.OleDb;
using System.Text;
using System.Text.RegularExpressions;
using System.Web;

/// <summary>
/// Holds static helpers that take a string and return the rewritten string; Role is the only
/// instance method. In every Replace chain below, each step sees the output of the steps before it.
/// So a later search text that occurs in an earlier replacement is rewritten again, and reordering
/// the lines can change the result.
/// </summary>
public class Clean
{
    /// <summary>
    /// Returns its input unchanged, null included, so callers get the same reference back.
    /// </summary>
    public static string Api(string str)
    {
        return str;
    }

    /// <summary>
    /// Deletes every occurrence of one text; the match is ordinal and case-sensitive, as
    /// String.Replace is when given no comparison argument.
    /// </summary>
    public static string ApiDecode(string str)
    {
        str = str.Replace(nmGAF3ZJFUKQ6R63AX.x69BM7kP2bYE6ZbxbY.kLb2MfDRE(0x67f2), "");
        return str;
    }

    /// <summary>
    /// URL-encodes through the current request's server utility, so it throws
    /// NullReferenceException outside a request, where HttpContext.Current is null.
    /// </summary>
    public static string ApiEncode(string str)
    {
        str = HttpContext.Current.Server.UrlEncode(str);
        return str;
    }

    /// <summary>
    /// Undoes a mapping by replacing each right-hand value with its left-hand one, but pairs run in
    /// file order, not in reverse. Example: if ApiidEncode saw the pairs a→b|b→c, it would turn a
    /// into b and then into c. Decoding c here skips the first pair, since no b is present, and the
    /// second pair gives b, not a.
    /// </summary>
    public static string ApiidDecode(string str)
    {
        Text text = new Text();
        // The mapping file holds pairs separated by '|', each pair written as "a→b". Every pair
        // must contain '→', or pair[1] throws IndexOutOfRangeException. A trailing '|' does
        // the same, because it yields an empty entry.
        string[] pairs = text.Textpath(nmGAF3ZJFUKQ6R63AX.x69BM7kP2bYE6ZbxbY.kLb2MfDRE(26668)).Split(new char[] { '|' });
        // Textpath is called on every call, and each pass feeds the text left by the previous pass
        // into the next Replace.
        for (int index = 0; index <= (pairs.Length - 1); index++)
        {
            string[] pair = pairs[index].Split(new char[] { '→' });
            // A pair whose right-hand side is empty makes Replace throw ArgumentException, because
            // String.Replace rejects an empty search text.
            str = str.Replace(pair[1], pair[0]);
        }
        return str;
    }

    /// <summary>
    /// Applies the mapping from kLb2MfDRE(26618) forward, replacing each left-hand value with its
    /// right-hand one in file order. Each entry needs a '→' and a non-empty left side, or Split
    /// indexing or Replace throws.
    /// </summary>
    public static string ApiidEncode(string str)
    {
        Text text = new Text();
        string[] pairs = text.Textpath(nmGAF3ZJFUKQ6R63AX.x69BM7kP2bYE6ZbxbY.kLb2MfDRE(26618)).Split(new char[] { '|' });
        for (int index = 0; index <= (pairs.Length - 1); index++)
        {
            string[] pair = pairs[index].Split(new char[] { '→' });
            str = str.Replace(pair[0], pair[1]);
        }
        return str;
    }

    /// <summary>
    /// Stores the value in application state, which every request and user of the application
    /// shares, and then hands the request to another page, which can read the value from there.
    /// </summary>
    public static string ApiPic(string str)
    {
        HttpContext.Current.Application[nmGAF3ZJFUKQ6R63AX.x69BM7kP2bYE6ZbxbY.kLb2MfDRE(26866)] = str;
        HttpContext.Current.Server.Transfer(nmGAF3ZJFUKQ6R63AX.x69BM7kP2bYE6ZbxbY.kLb2MfDRE(26876));
        return str;
    }

    /// <summary>
    /// Rewrites text in three stages: five Replace steps, keyword links from the database, then
    /// renaming of regex matches with the caller's id. The order matters, because keywords are
    /// matched against the already-replaced text and the regex then sees the inserted links.
    /// </summary>
    public static string ApiText(string str, string id)
    {
        str = str.Replace(nmGAF3ZJFUKQ6R63AX.x69BM7kP2bYE6ZbxbY.kLb2MfDRE(26896), nmGAF3ZJFUKQ6R63AX.x69BM7kP2bYE6ZbxbY.kLb2MfDRE(26912));
        str = str.Replace(nmGAF3ZJFUKQ6R63AX.x69BM7kP2bYE6ZbxbY.kLb2MfDRE(26918), nmGAF3ZJFUKQ6R63AX.x69BM7kP2bYE6ZbxbY.kLb2MfDRE(26930));
        str = str.Replace(nmGAF3ZJFUKQ6R63AX.x69BM7kP2bYE6ZbxbY.kLb2MfDRE(26936), nmGAF3ZJFUKQ6R63AX.x69BM7kP2bYE6ZbxbY.kLb2MfDRE(26948));
        str = str.Replace(nmGAF3ZJFUKQ6R63AX.x69BM7kP2bYE6ZbxbY.kLb2MfDRE(26954), nmGAF3ZJFUKQ6R63AX.x69BM7kP2bYE6ZbxbY.kLb2MfDRE(26968));
        str = str.Replace(nmGAF3ZJFUKQ6R63AX.x69BM7kP2bYE6ZbxbY.kLb2MfDRE(26974), nmGAF3ZJFUKQ6R63AX.x69BM7kP2bYE6ZbxbY.kLb2MfDRE(26990));
        // A new Conn is opened on each call, so every call reads the whole keyword list from the
        // database again.
        Conn conn = new Conn();
        conn.ConnOpen();
        OleDbCommand selectCommand = new OleDbCommand(nmGAF3ZJFUKQ6R63AX.x69BM7kP2bYE6ZbxbY.kLb2MfDRE(26996), conn.conn);
        OleDbDataAdapter adapter = new OleDbDataAdapter {
            SelectCommand = selectCommand
        };
        DataSet dataSet = new DataSet();
        // The connection is closed right after Fill, also when Fill fails; the DataSet holds the
        // rows offline.
        try
        {
            adapter.Fill(dataSet, nmGAF3ZJFUKQ6R63AX.x69BM7kP2bYE6ZbxbY.kLb2MfDRE(27052));
        }
        finally
        {
            conn.ConnClose();
        }
        // With zero rows the text goes unchanged to the regex stage.
        if (dataSet.Tables[nmGAF3ZJFUKQ6R63AX.x69BM7kP2bYE6ZbxbY.kLb2MfDRE(27064)].Rows.Count > 0)
        {
            for (int row = 0; row < dataSet.Tables[nmGAF3ZJFUKQ6R63AX.x69BM7kP2bYE6ZbxbY.kLb2MfDRE(27208)].Rows.Count; row++)
            {
                // Each row supplies keyword, title and url, with a fixed target. maxLinks 1 links only
                // the first eligible hit per keyword. Rows run in query order, so a later keyword
                // can match text inside a link made earlier.
                str = GetInnertLink(str, dataSet.Tables[nmGAF3ZJFUKQ6R63AX.x69BM7kP2bYE6ZbxbY.kLb2MfDRE(27076)].Rows[row][nmGAF3ZJFUKQ6R63AX.x69BM7kP2bYE6ZbxbY.kLb2MfDRE(27088)].ToString(), dataSet.Tables[nmGAF3ZJFUKQ6R63AX.x69BM7kP2bYE6ZbxbY.kLb2MfDRE(27116)].Rows[row][nmGAF3ZJFUKQ6R63AX.x69BM7kP2bYE6ZbxbY.kLb2MfDRE(27128)].ToString(), dataSet.Tables[nmGAF3ZJFUKQ6R63AX.x69BM7kP2bYE6ZbxbY.kLb2MfDRE(27156)].Rows[row][nmGAF3ZJFUKQ6R63AX.x69BM7kP2bYE6ZbxbY.kLb2MfDRE(27168)].ToString(), nmGAF3ZJFUKQ6R63AX.x69BM7kP2bYE6ZbxbY.kLb2MfDRE(27192), 1);
            }
        }
        // Matches are collected once from the linked text. The replacements below do not rerun the
        // pattern, so text they create is never matched.
        Regex regex = new Regex(nmGAF3ZJFUKQ6R63AX.x69BM7kP2bYE6ZbxbY.kLb2MfDRE(27220), RegexOptions.IgnoreCase);
        MatchCollection matchs = regex.Matches(str);
        for (int matchIndex = 0; matchIndex < matchs.Count; matchIndex++)
        {
            // String.Replace rewrites every copy of a match value at once, so duplicates all take
            // the first index. If two matches share one value, both get index 0, and the pass for
            // index 1 finds nothing left to replace, which leaves a gap in the numbering.
            str = str.Replace(matchs[matchIndex].Value, nmGAF3ZJFUKQ6R63AX.x69BM7kP2bYE6ZbxbY.kLb2MfDRE(27434) + id + nmGAF3ZJFUKQ6R63AX.x69BM7kP2bYE6ZbxbY.kLb2MfDRE(27476) + matchIndex + nmGAF3ZJFUKQ6R63AX.x69BM7kP2bYE6ZbxbY.kLb2MfDRE(27482));
        }
        return str;
    }

    /// <summary>
    /// Cleans a title with four Replace steps, one regular-expression removal and the forward
    /// mapping from kLb2MfDRE(26816). The mapping runs last, so the earlier steps never touch its
    /// right-hand values.
    /// </summary>
    public static string ApiTitle(string str)
    {
        str = str.Replace(nmGAF3ZJFUKQ6R63AX.x69BM7kP2bYE6ZbxbY.kLb2MfDRE(26718), nmGAF3ZJFUKQ6R63AX.x69BM7kP2bYE6ZbxbY.kLb2MfDRE(26734));
        str = str.Replace(nmGAF3ZJFUKQ6R63AX.x69BM7kP2bYE6ZbxbY.kLb2MfDRE(26740), nmGAF3ZJFUKQ6R63AX.x69BM7kP2bYE6ZbxbY.kLb2MfDRE(26752));
        str = str.Replace(nmGAF3ZJFUKQ6R63AX.x69BM7kP2bYE6ZbxbY.kLb2MfDRE(26758), nmGAF3ZJFUKQ6R63AX.x69BM7kP2bYE6ZbxbY.kLb2MfDRE(26770));
        str = str.Replace(nmGAF3ZJFUKQ6R63AX.x69BM7kP2bYE6ZbxbY.kLb2MfDRE(26776), nmGAF3ZJFUKQ6R63AX.x69BM7kP2bYE6ZbxbY.kLb2MfDRE(26792));
        // Regex.Replace with an empty replacement deletes every non-overlapping match from left to
        // right, and with no options the pattern is case-sensitive, unlike the one in ApiText.
        str = Regex.Replace(str, nmGAF3ZJFUKQ6R63AX.x69BM7kP2bYE6ZbxbY.kLb2MfDRE(26798), "");
        Text text = new Text();
        string[] pairs = text.Textpath(nmGAF3ZJFUKQ6R63AX.x69BM7kP2bYE6ZbxbY.kLb2MfDRE(26816)).Split(new char[] { '|' });
        for (int index = 0; index <= (pairs.Length - 1); index++)
        {
            string[] pair = pairs[index].Split(new char[] { '→' });
            // Entries need a '→' and a non-empty left side, as in ApiidEncode.
            str = str.Replace(pair[0], pair[1]);
        }
        return str;
    }

    /// <summary>
    /// Runs seven Replace steps and then the same per-row linking pass as ApiText, with one link
    /// per keyword, but without the regex renaming. Its query and table names use their own
    /// kLb2MfDRE numbers.
    /// </summary>
    public static string Decode(string str)
    {
        str = str.Replace(nmGAF3ZJFUKQ6R63AX.x69BM7kP2bYE6ZbxbY.kLb2MfDRE(27824), nmGAF3ZJFUKQ6R63AX.x69BM7kP2bYE6ZbxbY.kLb2MfDRE(27838));
        str = str.Replace(nmGAF3ZJFUKQ6R63AX.x69BM7kP2bYE6ZbxbY.kLb2MfDRE(27844), nmGAF3ZJFUKQ6R63AX.x69BM7kP2bYE6ZbxbY.kLb2MfDRE(27860));
        str = str.Replace(nmGAF3ZJFUKQ6R63AX.x69BM7kP2bYE6ZbxbY.kLb2MfDRE(27866), nmGAF3ZJFUKQ6R63AX.x69BM7kP2bYE6ZbxbY.kLb2MfDRE(27878));
        str = str.Replace(nmGAF3ZJFUKQ6R63AX.x69BM7kP2bYE6ZbxbY.kLb2MfDRE(27884), nmGAF3ZJFUKQ6R63AX.x69BM7kP2bYE6ZbxbY.kLb2MfDRE(27896));
        str = str.Replace(nmGAF3ZJFUKQ6R63AX.x69BM7kP2bYE6ZbxbY.kLb2MfDRE(27902), nmGAF3ZJFUKQ6R63AX.x69BM7kP2bYE6ZbxbY.kLb2MfDRE(27918));
        str = str.Replace(nmGAF3ZJFUKQ6R63AX.x69BM7kP2bYE6ZbxbY.kLb2MfDRE(27924), nmGAF3ZJFUKQ6R63AX.x69BM7kP2bYE6ZbxbY.kLb2MfDRE(27934));
        str = str.Replace(nmGAF3ZJFUKQ6R63AX.x69BM7kP2bYE6ZbxbY.kLb2MfDRE(27944), nmGAF3ZJFUKQ6R63AX.x69BM7kP2bYE6ZbxbY.kLb2MfDRE(27956));
        Conn conn = new Conn();
        conn.ConnOpen();
        OleDbCommand selectCommand = new OleDbCommand(nmGAF3ZJFUKQ6R63AX.x69BM7kP2bYE6ZbxbY.kLb2MfDRE(27968), conn.conn);
        OleDbDataAdapter adapter = new OleDbDataAdapter {
            SelectCommand = selectCommand
        };
        DataSet dataSet = new DataSet();
        try
        {
            adapter.Fill(dataSet, nmGAF3ZJFUKQ6R63AX.x69BM7kP2bYE6ZbxbY.kLb2MfDRE(28024));
        }
        finally
        {
            conn.ConnClose();
        }
        if (dataSet.Tables[nmGAF3ZJFUKQ6R63AX.x69BM7kP2bYE6ZbxbY.kLb2MfDRE(28036)].Rows.Count > 0)
        {
            for (int row = 0; row < dataSet.Tables[nmGAF3ZJFUKQ6R63AX.x69BM7kP2bYE6ZbxbY.kLb2MfDRE(28180)].Rows.Count; row++)
            {
                // maxLinks 1 caps each keyword at one link per call, so calling this twice on the same
                // text can add a second link.
                str = GetInnertLink(str, dataSet.Tables[nmGAF3ZJFUKQ6R63AX.x69BM7kP2bYE6ZbxbY.kLb2MfDRE(28048)].Rows[row][nmGAF3ZJFUKQ6R63AX.x69BM7kP2bYE6ZbxbY.kLb2MfDRE(28060)].ToString(), dataSet.Tables[nmGAF3ZJFUKQ6R63AX.x69BM7kP2bYE6ZbxbY.kLb2MfDRE(28088)].Rows[row][nmGAF3ZJFUKQ6R63AX.x69BM7kP2bYE6ZbxbY.kLb2MfDRE(28100)].ToString(), dataSet.Tables[nmGAF3ZJFUKQ6R63AX.x69BM7kP2bYE6ZbxbY.kLb2MfDRE(28128)].Rows[row][nmGAF3ZJFUKQ6R63AX.x69BM7kP2bYE6ZbxbY.kLb2MfDRE(28140)].ToString(), nmGAF3ZJFUKQ6R63AX.x69BM7kP2bYE6ZbxbY.kLb2MfDRE(28164), 1);
            }
        }
        return str;
    }

    /// <summary>
    /// Seven Replace steps only, with no database access and no use of HttpContext, so it needs
    /// neither a request nor a connection.
    /// </summary>
    public static string Decodecai(string str)
    {
        str = str.Replace(nmGAF3ZJFUKQ6R63AX.x69BM7kP2bYE6ZbxbY.kLb2MfDRE(28528), nmGAF3ZJFUKQ6R63AX.x69BM7kP2bYE6ZbxbY.kLb2MfDRE(28542));
        str = str.Replace(nmGAF3ZJFUKQ6R63AX.x69BM7kP2bYE6ZbxbY.kLb2MfDRE(28548), nmGAF3ZJFUKQ6R63AX.x69BM7kP2bYE6ZbxbY.kLb2MfDRE(28564));
        str = str.Replace(nmGAF3ZJFUKQ6R63AX.x69BM7kP2bYE6ZbxbY.kLb2MfDRE(28570), nmGAF3ZJFUKQ6R63AX.x69BM7kP2bYE6ZbxbY.kLb2MfDRE(28582));
        str = str.Replace(nmGAF3ZJFUKQ6R63AX.x69BM7kP2bYE6ZbxbY.kLb2MfDRE(28588), nmGAF3ZJFUKQ6R63AX.x69BM7kP2bYE6ZbxbY.kLb2MfDRE(28600));
        str = str.Replace(nmGAF3ZJFUKQ6R63AX.x69BM7kP2bYE6ZbxbY.kLb2MfDRE(28606), nmGAF3ZJFUKQ6R63AX.x69BM7kP2bYE6ZbxbY.kLb2MfDRE(28622));
        str = str.Replace(nmGAF3ZJFUKQ6R63AX.x69BM7kP2bYE6ZbxbY.kLb2MfDRE(28628), nmGAF3ZJFUKQ6R63AX.x69BM7kP2bYE6ZbxbY.kLb2MfDRE(28646));
        str = str.Replace(nmGAF3ZJFUKQ6R63AX.x69BM7kP2bYE6ZbxbY.kLb2MfDRE(28662), nmGAF3ZJFUKQ6R63AX.x69BM7kP2bYE6ZbxbY.kLb2MfDRE(28680));
        return str;
    }

    /// <summary>
    /// Runs nine Replace steps and then HtmlDecode. The replacements see the still-encoded text,
    /// and the final step decodes any entities their output contains.
    /// </summary>
    public static string Decodehtml(string str)
    {
        str = str.Replace(nmGAF3ZJFUKQ6R63AX.x69BM7kP2bYE6ZbxbY.kLb2MfDRE(29468), nmGAF3ZJFUKQ6R63AX.x69BM7kP2bYE6ZbxbY.kLb2MfDRE(29480));
        str = str.Replace(nmGAF3ZJFUKQ6R63AX.x69BM7kP2bYE6ZbxbY.kLb2MfDRE(29486), nmGAF3ZJFUKQ6R63AX.x69BM7kP2bYE6ZbxbY.kLb2MfDRE(29498));
        str = str.Replace(nmGAF3ZJFUKQ6R63AX.x69BM7kP2bYE6ZbxbY.kLb2MfDRE(29504), nmGAF3ZJFUKQ6R63AX.x69BM7kP2bYE6ZbxbY.kLb2MfDRE(29520));
        str = str.Replace(nmGAF3ZJFUKQ6R63AX.x69BM7kP2bYE6ZbxbY.kLb2MfDRE(29526), nmGAF3ZJFUKQ6R63AX.x69BM7kP2bYE6ZbxbY.kLb2MfDRE(29540));
        str = str.Replace(nmGAF3ZJFUKQ6R63AX.x69BM7kP2bYE6ZbxbY.kLb2MfDRE(29546), nmGAF3ZJFUKQ6R63AX.x69BM7kP2bYE6ZbxbY.kLb2MfDRE(29562));
        str = str.Replace(nmGAF3ZJFUKQ6R63AX.x69BM7kP2bYE6ZbxbY.kLb2MfDRE(29568), nmGAF3ZJFUKQ6R63AX.x69BM7kP2bYE6ZbxbY.kLb2MfDRE(29584));
        str = str.Replace(nmGAF3ZJFUKQ6R63AX.x69BM7kP2bYE6ZbxbY.kLb2MfDRE(29602), nmGAF3ZJFUKQ6R63AX.x69BM7kP2bYE6ZbxbY.kLb2MfDRE(29618));
        str = str.Replace(nmGAF3ZJFUKQ6R63AX.x69BM7kP2bYE6ZbxbY.kLb2MfDRE(29636), nmGAF3ZJFUKQ6R63AX.x69BM7kP2bYE6ZbxbY.kLb2MfDRE(29652));
        str = str.Replace(nmGAF3ZJFUKQ6R63AX.x69BM7kP2bYE6ZbxbY.kLb2MfDRE(29670), nmGAF3ZJFUKQ6R63AX.x69BM7kP2bYE6ZbxbY.kLb2MfDRE(29686));
        // Needs an active request, because HttpContext.Current is null otherwise.
        str = HttpContext.Current.Server.HtmlDecode(str);
        return str;
    }

    /// <summary>
    /// Same three-part shape as Decode: seven Replace steps, a keyword query through Conn, then
    /// GetInnertLink for each row with maxLinks 1. Only the kLb2MfDRE numbers differ.
    /// </summary>
    public static string Decodeinfo(string str)
    {
        str = str.Replace(nmGAF3ZJFUKQ6R63AX.x69BM7kP2bYE6ZbxbY.kLb2MfDRE(28696), nmGAF3ZJFUKQ6R63AX.x69BM7kP2bYE6ZbxbY.kLb2MfDRE(28710));
        str = str.Replace(nmGAF3ZJFUKQ6R63AX.x69BM7kP2bYE6ZbxbY.kLb2MfDRE(28716), nmGAF3ZJFUKQ6R63AX.x69BM7kP2bYE6ZbxbY.kLb2MfDRE(28732));
        str = str.Replace(nmGAF3ZJFUKQ6R63AX.x69BM7kP2bYE6ZbxbY.kLb2MfDRE(28738), nmGAF3ZJFUKQ6R63AX.x69BM7kP2bYE6ZbxbY.kLb2MfDRE(28750));
        str = str.Replace(nmGAF3ZJFUKQ6R63AX.x69BM7kP2bYE6ZbxbY.kLb2MfDRE(28756), nmGAF3ZJFUKQ6R63AX.x69BM7kP2bYE6ZbxbY.kLb2MfDRE(28768));
        str = str.Replace(nmGAF3ZJFUKQ6R63AX.x69BM7kP2bYE6ZbxbY.kLb2MfDRE(28774), nmGAF3ZJFUKQ6R63AX.x69BM7kP2bYE6ZbxbY.kLb2MfDRE(28790));
        str = str.Replace(nmGAF3ZJFUKQ6R63AX.x69BM7kP2bYE6ZbxbY.kLb2MfDRE(28796), nmGAF3ZJFUKQ6R63AX.x69BM7kP2bYE6ZbxbY.kLb2MfDRE(28806));
        str = str.Replace(nmGAF3ZJFUKQ6R63AX.x69BM7kP2bYE6ZbxbY.kLb2MfDRE(28816), nmGAF3ZJFUKQ6R63AX.x69BM7kP2bYE6ZbxbY.kLb2MfDRE(28828));
        Conn conn = new Conn();
        conn.ConnOpen();
        OleDbCommand selectCommand = new OleDbCommand(nmGAF3ZJFUKQ6R63AX.x69BM7kP2bYE6ZbxbY.kLb2MfDRE(28840), conn.conn);
        OleDbDataAdapter adapter = new OleDbDataAdapter {
            SelectCommand = selectCommand
        };
        DataSet dataSet = new DataSet();
        try
        {
            adapter.Fill(dataSet, nmGAF3ZJFUKQ6R63AX.x69BM7kP2bYE6ZbxbY.kLb2MfDRE(28896));
        }
        finally
        {
            conn.ConnClose();
        }
        if (dataSet.Tables[nmGAF3ZJFUKQ6R63AX.x69BM7kP2bYE6ZbxbY.kLb2MfDRE(28908)].Rows.Count > 0)
        {
            for (int row = 0; row < dataSet.Tables[nmGAF3ZJFUKQ6R63AX.x69BM7kP2bYE6ZbxbY.kLb2MfDRE(29052)].Rows.Count; row++)
            {
                str = GetInnertLink(str, dataSet.Tables[nmGAF3ZJFUKQ6R63AX.x69BM7kP2bYE6ZbxbY.kLb2MfDRE(28920)].Rows[row][nmGAF3ZJFUKQ6R63AX.x69BM7kP2bYE6ZbxbY.kLb2MfDRE(28932)].ToString(), dataSet.Tables[nmGAF3ZJFUKQ6R63AX.x69BM7kP2bYE6ZbxbY.kLb2MfDRE(28960)].Rows[row][nmGAF3ZJFUKQ6R63AX.x69BM7kP2bYE6ZbxbY.kLb2MfDRE(28972)].ToString(), dataSet.Tables[nmGAF3ZJFUKQ6R63AX.x69BM7kP2bYE6ZbxbY.kLb2MfDRE(29000)].Rows[row][nmGAF3ZJFUKQ6R63AX.x69BM7kP2bYE6ZbxbY.kLb2MfDRE(29012)].ToString(), nmGAF3ZJFUKQ6R63AX.x69BM7kP2bYE6ZbxbY.kLb2MfDRE(29036), 1);
            }
        }
        return str;
    }

    /// <summary>
    /// Runs five Replace steps, trims, runs four more Replace steps and deletes nine texts. Trim
    /// sits between the groups, so it removes whitespace at the ends left by the first five steps.
    /// Anything the later steps produce at the ends stays.
    /// </summary>
    public static string Encode(string str)
    {
        str = str.Replace(nmGAF3ZJFUKQ6R63AX.x69BM7kP2bYE6ZbxbY.kLb2MfDRE(27500), nmGAF3ZJFUKQ6R63AX.x69BM7kP2bYE6ZbxbY.kLb2MfDRE(27506));
        str = str.Replace(nmGAF3ZJFUKQ6R63AX.x69BM7kP2bYE6ZbxbY.kLb2MfDRE(27520), nmGAF3ZJFUKQ6R63AX.x69BM7kP2bYE6ZbxbY.kLb2MfDRE(27526));
        str = str.Replace(nmGAF3ZJFUKQ6R63AX.x69BM7kP2bYE6ZbxbY.kLb2MfDRE(27542), nmGAF3ZJFUKQ6R63AX.x69BM7kP2bYE6ZbxbY.kLb2MfDRE(27548));
        str = str.Replace(nmGAF3ZJFUKQ6R63AX.x69BM7kP2bYE6ZbxbY.kLb2MfDRE(27564), nmGAF3ZJFUKQ6R63AX.x69BM7kP2bYE6ZbxbY.kLb2MfDRE(27570));
        str = str.Replace(nmGAF3ZJFUKQ6R63AX.x69BM7kP2bYE6ZbxbY.kLb2MfDRE(27582), nmGAF3ZJFUKQ6R63AX.x69BM7kP2bYE6ZbxbY.kLb2MfDRE(27588));
        str = str.Trim();
        str = str.Replace(nmGAF3ZJFUKQ6R63AX.x69BM7kP2bYE6ZbxbY.kLb2MfDRE(27600), nmGAF3ZJFUKQ6R63AX.x69BM7kP2bYE6ZbxbY.kLb2MfDRE(27616));
        str = str.Replace(nmGAF3ZJFUKQ6R63AX.x69BM7kP2bYE6ZbxbY.kLb2MfDRE(27634), nmGAF3ZJFUKQ6R63AX.x69BM7kP2bYE6ZbxbY.kLb2MfDRE(27650));
        str = str.Replace(nmGAF3ZJFUKQ6R63AX.x69BM7kP2bYE6ZbxbY.kLb2MfDRE(27668), nmGAF3ZJFUKQ6R63AX.x69BM7kP2bYE6ZbxbY.kLb2MfDRE(27684));
        str = str.Replace(nmGAF3ZJFUKQ6R63AX.x69BM7kP2bYE6ZbxbY.kLb2MfDRE(27702), nmGAF3ZJFUKQ6R63AX.x69BM7kP2bYE6ZbxbY.kLb2MfDRE(27718));
        // The deletions run last, so they also remove any of their texts that the replacements
        // above produced.
        str = str.Replace(nmGAF3ZJFUKQ6R63AX.x69BM7kP2bYE6ZbxbY.kLb2MfDRE(27736), "");
        str = str.Replace(nmGAF3ZJFUKQ6R63AX.x69BM7kP2bYE6ZbxbY.kLb2MfDRE(27744), "");
        str = str.Replace(nmGAF3ZJFUKQ6R63AX.x69BM7kP2bYE6ZbxbY.kLb2MfDRE(27754), "");
        str = str.Replace(nmGAF3ZJFUKQ6R63AX.x69BM7kP2bYE6ZbxbY.kLb2MfDRE(27764), "");
        str = str.Replace(nmGAF3ZJFUKQ6R63AX.x69BM7kP2bYE6ZbxbY.kLb2MfDRE(27776), "");
        str = str.Replace(nmGAF3ZJFUKQ6R63AX.x69BM7kP2bYE6ZbxbY.kLb2MfDRE(27788), "");
        str = str.Replace(nmGAF3ZJFUKQ6R63AX.x69BM7kP2bYE6ZbxbY.kLb2MfDRE(27800), "");
        str = str.Replace(nmGAF3ZJFUKQ6R63AX.x69BM7kP2bYE6ZbxbY.kLb2MfDRE(27812), "");
        str = str.Replace(nmGAF3ZJFUKQ6R63AX.x69BM7kP2bYE6ZbxbY.kLb2MfDRE(27818), "");
        return str;
    }

    /// <summary>
    /// Same layout as Encode, but with six Replace steps before Trim instead of five, then four
    /// more and nine deletions, each with its own kLb2MfDRE numbers.
    /// </summary>
    public static string Encodecai(string str)
    {
        str = str.Replace(nmGAF3ZJFUKQ6R63AX.x69BM7kP2bYE6ZbxbY.kLb2MfDRE(28192), nmGAF3ZJFUKQ6R63AX.x69BM7kP2bYE6ZbxbY.kLb2MfDRE(28198));
        str = str.Replace(nmGAF3ZJFUKQ6R63AX.x69BM7kP2bYE6ZbxbY.kLb2MfDRE(28212), nmGAF3ZJFUKQ6R63AX.x69BM7kP2bYE6ZbxbY.kLb2MfDRE(28218));
        str = str.Replace(nmGAF3ZJFUKQ6R63AX.x69BM7kP2bYE6ZbxbY.kLb2MfDRE(28234), nmGAF3ZJFUKQ6R63AX.x69BM7kP2bYE6ZbxbY.kLb2MfDRE(28240));
        str = str.Replace(nmGAF3ZJFUKQ6R63AX.x69BM7kP2bYE6ZbxbY.kLb2MfDRE(28256), nmGAF3ZJFUKQ6R63AX.x69BM7kP2bYE6ZbxbY.kLb2MfDRE(28262));
        str = str.Replace(nmGAF3ZJFUKQ6R63AX.x69BM7kP2bYE6ZbxbY.kLb2MfDRE(28274), nmGAF3ZJFUKQ6R63AX.x69BM7kP2bYE6ZbxbY.kLb2MfDRE(28280));
        str = str.Replace(nmGAF3ZJFUKQ6R63AX.x69BM7kP2bYE6ZbxbY.kLb2MfDRE(28292), nmGAF3ZJFUKQ6R63AX.x69BM7kP2bYE6ZbxbY.kLb2MfDRE(28298));
        str = str.Trim();
        str = str.Replace(nmGAF3ZJFUKQ6R63AX.x69BM7kP2bYE6ZbxbY.kLb2MfDRE(28304), nmGAF3ZJFUKQ6R63AX.x69BM7kP2bYE6ZbxbY.kLb2MfDRE(28320));
        str = str.Replace(nmGAF3ZJFUKQ6R63AX.x69BM7kP2bYE6ZbxbY.kLb2MfDRE(28338), nmGAF3ZJFUKQ6R63AX.x69BM7kP2bYE6ZbxbY.kLb2MfDRE(28354));
        str = str.Replace(nmGAF3ZJFUKQ6R63AX.x69BM7kP2bYE6ZbxbY.kLb2MfDRE(28372), nmGAF3ZJFUKQ6R63AX.x69BM7kP2bYE6ZbxbY.kLb2MfDRE(28388));
        str = str.Replace(nmGAF3ZJFUKQ6R63AX.x69BM7kP2bYE6ZbxbY.kLb2MfDRE(28406), nmGAF3ZJFUKQ6R63AX.x69BM7kP2bYE6ZbxbY.kLb2MfDRE(28422));
        str = str.Replace(nmGAF3ZJFUKQ6R63AX.x69BM7kP2bYE6ZbxbY.kLb2MfDRE(28440), "");
        str = str.Replace(nmGAF3ZJFUKQ6R63AX.x69BM7kP2bYE6ZbxbY.kLb2MfDRE(28448), "");
        str = str.Replace(nmGAF3ZJFUKQ6R63AX.x69BM7kP2bYE6ZbxbY.kLb2MfDRE(28458), "");
        str = str.Replace(nmGAF3ZJFUKQ6R63AX.x69BM7kP2bYE6ZbxbY.kLb2MfDRE(28468), "");
        str = str.Replace(nmGAF3ZJFUKQ6R63AX.x69BM7kP2bYE6ZbxbY.kLb2MfDRE(28480), "");
        str = str.Replace(nmGAF3ZJFUKQ6R63AX.x69BM7kP2bYE6ZbxbY.kLb2MfDRE(28492), "");
        str = str.Replace(nmGAF3ZJFUKQ6R63AX.x69BM7kP2bYE6ZbxbY.kLb2MfDRE(28504), "");
        str = str.Replace(nmGAF3ZJFUKQ6R63AX.x69BM7kP2bYE6ZbxbY.kLb2MfDRE(28516), "");
        str = str.Replace(nmGAF3ZJFUKQ6R63AX.x69BM7kP2bYE6ZbxbY.kLb2MfDRE(28522), "");
        return str;
    }

    /// <summary>
    /// Decodes URL escapes with the encoding named by kLb2MfDRE(29076), not the UTF-8 default of
    /// HttpUtility.UrlDecode(string). Encoding.GetEncoding throws ArgumentException if the runtime
    /// does not know that name.
    /// </summary>
    public static string GetCookid(string str)
    {
        return HttpUtility.UrlDecode(str, Encoding.GetEncoding(nmGAF3ZJFUKQ6R63AX.x69BM7kP2bYE6ZbxbY.kLb2MfDRE(29076)));
    }

    /// <summary>
    /// Wraps keyword hits in htmlcode with a link built from url, title and target, at most maxLinks
    /// times; maxLinks 0 means no cap, since it becomes htmlcode.Length. Matching is case-insensitive,
    /// but the wrapped text keeps its original casing because strFix is cut from htmlcode, not from
    /// the lowered copy.
    /// </summary>
    public static string GetInnertLink(string htmlcode, string keyword, string title, string url, string target, int maxLinks)
    {
        // All searching runs on this lowered copy and all edits go to htmlcode. After each
        // insertion the copy is rebuilt, so positions found in one are valid in the other.
        string str = htmlcode.ToLower();
        string strFix = "";
        int index = 0;
        int startindex = 0;
        int linkCount = 0;
        int closeIndex = 0;
        int openIndex = 0;
        // Example: for a 500-character htmlcode, maxLinks 0 becomes 500, and a non-empty keyword
        // cannot have more hits than that.
        if (maxLinks == 0)
        {
            maxLinks = htmlcode.Length;
        }
        // The loop ends once maxLinks links are made or startindex passes the end. Every branch either
        // inserts a link or moves startindex forward, so the loop cannot spin on the same hit.
        while ((startindex <= str.Length) && (linkCount < maxLinks))
        {
            if (str.IndexOf(keyword.ToLower(), startindex) > -1)
            {
                // The same IndexOf runs twice, once as the test and once here. An empty keyword is
                // found at every position, so each pass would insert a link there until maxLinks runs
                // out.
                index = str.IndexOf(keyword.ToLower(), startindex);
                // openIndex starts at the hit, so the first backward search begins one character
                // before it.
                openIndex = index;
                // Walks backward from the hit, skipping marker matches whose next character equals
                // the second literal, to find the nearest relevant opening marker. The search
                // count is openIndex - startindex, so it never looks back past the current search
                // window.
                do
                {
                    // Nothing lies before a hit at the start of the window.
                    openIndex = openIndex > startindex ? str.LastIndexOf(nmGAF3ZJFUKQ6R63AX.x69BM7kP2bYE6ZbxbY.kLb2MfDRE(29726), openIndex - 1, openIndex - startindex) : -1;
                }
                while ((openIndex != -1) && (str.Substring(openIndex + 1, 1) == nmGAF3ZJFUKQ6R63AX.x69BM7kP2bYE6ZbxbY.kLb2MfDRE(29732)));
                // closeIndex is the last occurrence before the hit, within the window, of the
                // marker from kLb2MfDRE(29738). Example: with startindex 0 and a hit at index 4,
                // LastIndexOf searches positions 3 down to 0, a count of 4.
                closeIndex = index > startindex ? str.LastIndexOf(nmGAF3ZJFUKQ6R63AX.x69BM7kP2bYE6ZbxbY.kLb2MfDRE(29738), index - 1, index - startindex) : -1;
                // Goes on only when no opening marker found above lies after the last closing
                // marker. When neither is found, both are -1 and the test passes.
                if (openIndex <= closeIndex)
                {
                    // openIndex is reused for a third marker, from kLb2MfDRE(29744), searched back
                    // over the same window.
                    openIndex = index > startindex ? str.LastIndexOf(nmGAF3ZJFUKQ6R63AX.x69BM7kP2bYE6ZbxbY.kLb2MfDRE(29744), index - 1, index - startindex) : -1;
                    // Substring(openIndex + 1, 1) stays in range because openIndex lies before
                    // index. This branch takes hits where that marker exists and is not followed
                    // by the text from kLb2MfDRE(29750).
                    if ((openIndex != -1) && (str.Substring(openIndex + 1, 1) != nmGAF3ZJFUKQ6R63AX.x69BM7kP2bYE6ZbxbY.kLb2MfDRE(29750)))
                    {
                        // Near the end of the text, fewer than three characters after openIndex + 3
                        // count as different.
                        if ((str.Substring(openIndex + 1, 1) != nmGAF3ZJFUKQ6R63AX.x69BM7kP2bYE6ZbxbY.kLb2MfDRE(29756)) && (str.Length < openIndex + 6 || str.Substring(openIndex + 3, 3) != nmGAF3ZJFUKQ6R63AX.x69BM7kP2bYE6ZbxbY.kLb2MfDRE(29762)))
                        {
                            // All three insert branches work alike: they cut the hit, insert url,
                            // title, target and the original hit text between pieces from
                            // kLb2MfDRE, rebuild the lowered copy and count the link. Only the
                            // kLb2MfDRE numbers differ.
                            strFix = htmlcode.Substring(index, keyword.Length);
                            htmlcode = htmlcode.Remove(index, keyword.Length);
                            htmlcode = htmlcode.Insert(index, nmGAF3ZJFUKQ6R63AX.x69BM7kP2bYE6ZbxbY.kLb2MfDRE(29772) + url + nmGAF3ZJFUKQ6R63AX.x69BM7kP2bYE6ZbxbY.kLb2MfDRE(29794) + title + nmGAF3ZJFUKQ6R63AX.x69BM7kP2bYE6ZbxbY.kLb2MfDRE(29818) + target + nmGAF3ZJFUKQ6R63AX.x69BM7kP2bYE6ZbxbY.kLb2MfDRE(29842) + strFix + nmGAF3ZJFUKQ6R63AX.x69BM7kP2bYE6ZbxbY.kLb2MfDRE(29850));
                            str = htmlcode.ToLower();
                            // The search resumes four characters after the first occurrence, at or
                            // after index, of the text from kLb2MfDRE(29862).
                            startindex = htmlcode.IndexOf(nmGAF3ZJFUKQ6R63AX.x69BM7kP2bYE6ZbxbY.kLb2MfDRE(29862), index) + 4;
                            linkCount++;
                        }
                        else
                        {
                            // Skipping jumps just past the hit, so a hit that starts inside it is
                            // not tried. Example: keyword aa in aaa, hit at 0 skipped, and IndexOf
                            // from 2 finds none.
                            startindex = index + keyword.Length;
                        }
                    }
                    else if ((closeIndex = index > startindex ? str.LastIndexOf(nmGAF3ZJFUKQ6R63AX.x69BM7kP2bYE6ZbxbY.kLb2MfDRE(29874), index - 1, index - startindex) : -1) != -1)
                    {
                        // Here the third marker is missing or followed by the excluded text, but a
                        // marker from kLb2MfDRE(29874) precedes the hit. The hit is linked if the
                        // two characters after the first '<' at or after startindex differ from
                        // kLb2MfDRE(29880). With no '<' there, IndexOf gives -1 and the first two
                        // characters are read.
                        if (str.Substring(str.IndexOf('<', startindex) + 1, 2) != nmGAF3ZJFUKQ6R63AX.x69BM7kP2bYE6ZbxbY.kLb2MfDRE(29880))
                        {
                            strFix = htmlcode.Substring(index, keyword.Length);
                            htmlcode = htmlcode.Remove(index, keyword.Length);
                            htmlcode = htmlcode.Insert(index, nmGAF3ZJFUKQ6R63AX.x69BM7kP2bYE6ZbxbY.kLb2MfDRE(29888) + url + nmGAF3ZJFUKQ6R63AX.x69BM7kP2bYE6ZbxbY.kLb2MfDRE(29910) + title + nmGAF3ZJFUKQ6R63AX.x69BM7kP2bYE6ZbxbY.kLb2MfDRE(29934) + target + nmGAF3ZJFUKQ6R63AX.x69BM7kP2bYE6ZbxbY.kLb2MfDRE(29958) + strFix + nmGAF3ZJFUKQ6R63AX.x69BM7kP2bYE6ZbxbY.kLb2MfDRE(29966));
                            str = htmlcode.ToLower();
                            startindex = htmlcode.IndexOf(nmGAF3ZJFUKQ6R63AX.x69BM7kP2bYE6ZbxbY.kLb2MfDRE(29978), index) + 4;
                            linkCount++;
                        }
                        else
                        {
                            startindex = index + keyword.Length;
                        }
                    }
                    else
                    {
                        // Reached when no marker from kLb2MfDRE(29874) precedes the hit and the
                        // third marker was missing or excluded. For 'Buy Cheap now' with keyword
                        // 'cheap' and none of the markers present, the hit at index 4 is linked
                        // here.
                        strFix = htmlcode.Substring(index, keyword.Length);
                        htmlcode = htmlcode.Remove(index, keyword.Length);
                        htmlcode = htmlcode.Insert(index, nmGAF3ZJFUKQ6R63AX.x69BM7kP2bYE6ZbxbY.kLb2MfDRE(29990) + url + nmGAF3ZJFUKQ6R63AX.x69BM7kP2bYE6ZbxbY.kLb2MfDRE(30012) + title + nmGAF3ZJFUKQ6R63AX.x69BM7kP2bYE6ZbxbY.kLb2MfDRE(30034) + target + nmGAF3ZJFUKQ6R63AX.x69BM7kP2bYE6ZbxbY.kLb2MfDRE(30058) + strFix + nmGAF3ZJFUKQ6R63AX.x69BM7kP2bYE6ZbxbY.kLb2MfDRE(30066));
                        str = htmlcode.ToLower();
                        startindex = htmlcode.IndexOf(nmGAF3ZJFUKQ6R63AX.x69BM7kP2bYE6ZbxbY.kLb2MfDRE(30078), index) + 4;
                        linkCount++;
                    }
                }
                else
                {
                    // A skipped hit resumes the search right after the keyword.
                    startindex = index + keyword.Length;
                }
            }
            else
            {
                // With no further hit, setting startindex past str.Length ends the loop.
                startindex = str.Length + 1;
            }
        }
        // Returns the edited text in its original case; the lowered copy serves only for
        // searching.
        return htmlcode;
    }

    /// <summary>
    /// Returns true only when no blacklist term occurs in output. A null output, or a missing
    /// configuration entry, which makes the ConnectionStrings indexer return null, throws
    /// NullReferenceException.
    /// </summary>
    public static bool CheckInputStrIsSafe(string output)
    {
        // The blacklist is read from a connection-string entry and split on '|'. Any listed term
        // found anywhere in output, in any letter case, fails the check. An empty entry is found
        // in every string, so a stray '|' makes every input fail.
        string connectionString = ConfigurationManager.ConnectionStrings[nmGAF3ZJFUKQ6R63AX.x69BM7kP2bYE6ZbxbY.kLb2MfDRE(29704)].ConnectionString.ToString();
        string[] terms = connectionString.Split(new char[] { '|' });
        for (int i = 0; i < terms.Length; i++)
        {
            // OrdinalIgnoreCase compares characters without culture rules, and the check stops at
            // the first term found: with terms x|y and output aXb, x already fails it.
            if (output.IndexOf(terms[i], StringComparison.OrdinalIgnoreCase) > -1)
            {
                return false;
            }
        }
        return true;
    }

    /// <summary>
    /// Returns true only when getsearch gives exactly the text from kLb2MfDRE(29064), compared
    /// ordinally and case-sensitively by the string == operator, so a null result gives false. As
    /// an instance method it needs a Clean object.
    /// </summary>
    public bool Role(string strthis)
    {
        Publicconfig publicconfig = new Publicconfig();
        if (publicconfig.getsearch(strthis) == nmGAF3ZJFUKQ6R63AX.x69BM7kP2bYE6ZbxbY.kLb2MfDRE(29064))
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Runs eleven Replace steps, ten deletions and two final Replace steps. The deletions remove
    /// any of their texts that the first eleven steps produced. The last two run after the
    /// deletions, so their results are never deleted.
    /// </summary>
    public static string Rssinfo(string str)
    {
        str = str.Replace(nmGAF3ZJFUKQ6R63AX.x69BM7kP2bYE6ZbxbY.kLb2MfDRE(29090), nmGAF3ZJFUKQ6R63AX.x69BM7kP2bYE6ZbxbY.kLb2MfDRE(29096));
        str = str.Replace(nmGAF3ZJFUKQ6R63AX.x69BM7kP2bYE6ZbxbY.kLb2MfDRE(29110), nmGAF3ZJFUKQ6R63AX.x69BM7kP2bYE6ZbxbY.kLb2MfDRE(29116));
        str = str.Replace(nmGAF3ZJFUKQ6R63AX.x69BM7kP2bYE6ZbxbY.kLb2MfDRE(29132), nmGAF3ZJFUKQ6R63AX.x69BM7kP2bYE6ZbxbY.kLb2MfDRE(29138));
        str = str.Replace(nmGAF3ZJFUKQ6R63AX.x69BM7kP2bYE6ZbxbY.kLb2MfDRE(29154), nmGAF3ZJFUKQ6R63AX.x69BM7kP2bYE6ZbxbY.kLb2MfDRE(29160));
        str = str.Replace(nmGAF3ZJFUKQ6R63AX.x69BM7kP2bYE6ZbxbY.kLb2MfDRE(29172), nmGAF3ZJFUKQ6R63AX.x69BM7kP2bYE6ZbxbY.kLb2MfDRE(29178));
        str = str.Replace(nmGAF3ZJFUKQ6R63AX.x69BM7kP2bYE6ZbxbY.kLb2MfDRE(29190), nmGAF3ZJFUKQ6R63AX.x69BM7kP2bYE6ZbxbY.kLb2MfDRE(29196));
        str = str.Replace(nmGAF3ZJFUKQ6R63AX.x69BM7kP2bYE6ZbxbY.kLb2MfDRE(29202), nmGAF3ZJFUKQ6R63AX.x69BM7kP2bYE6ZbxbY.kLb2MfDRE(29208));
        str = str.Replace(nmGAF3ZJFUKQ6R63AX.x69BM7kP2bYE6ZbxbY.kLb2MfDRE(29214), nmGAF3ZJFUKQ6R63AX.x69BM7kP2bYE6ZbxbY.kLb2MfDRE(29230));
        str = str.Replace(nmGAF3ZJFUKQ6R63AX.x69BM7kP2bYE6ZbxbY.kLb2MfDRE(29248), nmGAF3ZJFUKQ6R63AX.x69BM7kP2bYE6ZbxbY.kLb2MfDRE(29264));
        str = str.Replace(nmGAF3ZJFUKQ6R63AX.x69BM7kP2bYE6ZbxbY.kLb2MfDRE(29282), nmGAF3ZJFUKQ6R63AX.x69BM7kP2bYE6ZbxbY.kLb2MfDRE(29298));
        str = str.Replace(nmGAF3ZJFUKQ6R63AX.x69BM7kP2bYE6ZbxbY.kLb2MfDRE(29316), nmGAF3ZJFUKQ6R63AX.x69BM7kP2bYE6ZbxbY.kLb2MfDRE(29332));
        str = str.Replace(nmGAF3ZJFUKQ6R63AX.x69BM7kP2bYE6ZbxbY.kLb2MfDRE(29350), "");
        str = str.Replace(nmGAF3ZJFUKQ6R63AX.x69BM7kP2bYE6ZbxbY.kLb2MfDRE(29356), "");
        str = str.Replace(nmGAF3ZJFUKQ6R63AX.x69BM7kP2bYE6ZbxbY.kLb2MfDRE(29364), "");
        str = str.Replace(nmGAF3ZJFUKQ6R63AX.x69BM7kP2bYE6ZbxbY.kLb2MfDRE(29374), "");
        str = str.Replace(nmGAF3ZJFUKQ6R63AX.x69BM7kP2bYE6ZbxbY.kLb2MfDRE(29384), "");
        str = str.Replace(nmGAF3ZJFUKQ6R63AX.x69BM7kP2bYE6ZbxbY.kLb2MfDRE(29396), "");
        str = str.Replace(nmGAF3ZJFUKQ6R63AX.x69BM7kP2bYE6ZbxbY.kLb2MfDRE(29408), "");
        str = str.Replace(nmGAF3ZJFUKQ6R63AX.x69BM7kP2bYE6ZbxbY.kLb2MfDRE(29420), "");
        str = str.Replace(nmGAF3ZJFUKQ6R63AX.x69BM7kP2bYE6ZbxbY.kLb2MfDRE(29432), "");
        str = str.Replace(nmGAF3ZJFUKQ6R63AX.x69BM7kP2bYE6ZbxbY.kLb2MfDRE(29438), "");
        str = str.Replace(nmGAF3ZJFUKQ6R63AX.x69BM7kP2bYE6ZbxbY.kLb2MfDRE(29444), nmGAF3ZJFUKQ6R63AX.x69BM7kP2bYE6ZbxbY.kLb2MfDRE(29450));
        str = str.Replace(nmGAF3ZJFUKQ6R63AX.x69BM7kP2bYE6ZbxbY.kLb2MfDRE(29456), nmGAF3ZJFUKQ6R63AX.x69BM7kP2bYE6ZbxbY.kLb2MfDRE(29462));
        return str;
    }
}
