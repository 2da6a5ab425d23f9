/*
 * Fetches a remote file listing on the Up arrow, downloads the first XML file named in it, and
 * writes that file under a levels folder of the app data path. Each request runs as a coroutine
 * through _makeWwwRequest. That coroutine waits for the download, then calls an OnPhpRequestDone
 * callback with a success flag, the text or error, and a pass-through parameter. The listing
 * callback passes the bare file name as that parameter, so the download callback can rebuild the
 * name to write.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.IO;

public class TestWWW : MonoBehaviour
{
    /// <summary>
    /// _params comes back unchanged from the request, which tells a callback which item the
    /// response belongs to.
    /// </summary>
    public delegate void OnPhpRequestDone(bool _bSuccess, string _result, object _params);

    /// <summary>
    /// _testDelegate sets these two fields; Update then logs the result once and clears the flag.
    /// </summary>
    private bool m_bRequestReady;
    private string m_requestResult;
    
	// Use this for initialization
	void Start ()
    {
	    
	}
	
	// Update is called once per frame
	void Update ()
    {
	    if ( m_bRequestReady )
        {
            m_bRequestReady = false;
            Debug.Log("Request Result: " + m_requestResult);
        }
        
        if ( Input.GetKeyDown(KeyCode.UpArrow) )
        {
            StartCoroutine( 
                _makeWwwRequest(
                "http://levels.example/phptacrequest/listFiles.php", 
                new OnPhpRequestDone(_listingDoneDelegate), 
                null ) 
            );
        }
        else if ( Input.GetKeyDown(KeyCode.DownArrow) )
        {
            string path = "/var/mobile/Applications/90F6817B-5F19-43D5-9324-9F6DB2C7A5B9/ZENRITRO.app/Data/";
            int begin = path.LastIndexOf(".app");
            int end = path.LastIndexOf("/", begin, begin - 1);

            string documents = path.Substring(0, end);

            documents += "/Documents/";
        }
	}

    void _testDelegate(bool _bSuccess, string _result)
    {
        m_bRequestReady = _bSuccess;
        m_requestResult = _result;
    }

    /// <summary>
    /// Stored once and reused by every Split call.
    /// </summary>
    char[] m_splitCharArray = new char[]{'|'};

    void _listingDoneDelegate(bool _bSuccess, string _result, object _params)
    {
        if ( _bSuccess && _result != null )
        {
            // A response of "a.xml|b.txt|c d.xml" yields "a" and "c d": entries not ending in .xml
            // are skipped, and the folder and extension are stripped.
            string[] split = _result.Split(m_splitCharArray);

            if ( split != null && split.Length > 0 )
            {
                List<string> files = new List<string>(split.Length);

                foreach( string s in split )
                {
                    if ( s.EndsWith( ".xml" ) )
                    {
                        string filename = Path.GetFileNameWithoutExtension(s);

                        files.Add( filename );   
                    }
                }

                if ( files.Count > 0 )
                {
                    // Only the first match is fetched. Its spaces become %20 for the URL, while
                    // the unescaped name goes on as the parameter, so "c d" is saved as "c d.xml".
                    string level = files[0];
                    level = level.Replace(" ", "%20");

                    string url = "http://levels.example/TAC/Levels/" + level + ".xml";
                    Debug.Log("Trying to download the level: " + url);
                    StartCoroutine( _makeWwwRequest(url, new OnPhpRequestDone(_onLevelDownloadedDelegate), files[0] ) );
                }
            }
        }
        else
        {
            Debug.Log("Listing failed");
        }
    }

    protected void _onLevelDownloadedDelegate(bool _bSuccess, string _result, object _params)
    {
        if ( _bSuccess )
        {
            // _params must be the string passed in by _listingDoneDelegate; any other type makes
            // this cast throw.
            string lvlFilename = (string)_params + ".xml";
            Debug.Log("Writing level to disk in /levels/" + lvlFilename );
            Debug.Log(_result);
            _writeFile(_result, "/levels/", lvlFilename);
        }
        else
        {
            Debug.Log("Level download failed");
        }
    }

    /// <summary>
    /// _path is appended directly to the base path and _filename directly to that, so _path needs
    /// separators at both ends, as "/levels/" has.
    /// </summary>
    protected void _writeFile(string _content, string _path, string _filename)
    {
        string baseDir = ZenritroUtil.AppdataPath;
        string downloadedDir = baseDir + _path;

        // The directory is created on first use; CreateDirectory also creates any missing parent
        // directories.
        bool bDir = Directory.Exists( downloadedDir );
        if ( !bDir )
        {
            Directory.CreateDirectory( downloadedDir ); 
        }

        downloadedDir += _filename;
        Debug.Log("Write file: " + downloadedDir);
        FileStream stream = null;
        // Exceptions from creating or writing the file are logged, not thrown, and finally closes
        // the stream whenever it was opened.
        try
        {   
            // File.Create overwrites an existing file with the same name.
            stream = File.Create( downloadedDir );
            
            byte[] bytes = ZenritroUtil.GetBytes( _content );
            stream.Write(bytes, 0, bytes.Length);
        }
        catch ( System.Exception e )
        {
            Debug.LogError("Write file failed: " + e.Message);
        }
        finally
        {
            if ( stream != null )
            {
                stream.Close();
            }
        }

    }
    
    protected IEnumerator _makeWwwRequest( string _url, OnPhpRequestDone _callback, object _callbackParams )
    {
        WWW www = new WWW(_url);

        // Yielding the WWW object resumes the coroutine once the download finishes.
        yield return www;

        // A null error means success and the callback gets the response text. Otherwise it gets
        // the error message with false, so the string's meaning depends on the flag.
        if (www.error == null)
        {
            if ( _callback != null )
            {
                _callback(true, www.text, _callbackParams);
            }
        }
        else
        {
            if ( _callback != null )
            {
                _callback(false, www.error, _callbackParams);
            }
        }

    }
}
