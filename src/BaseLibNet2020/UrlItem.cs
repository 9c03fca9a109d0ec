/*
 * Holds one link taken from label text: its shown text and url, fixed at construction, and an
 * isVisited flag, the only value that can change afterwards.
 */
using System.Windows.Forms;

namespace BaseLibNet2020
{
	class UrlItem
	{
		string _text;
		string _url;
		bool _isVisited;

        public UrlItem(string text, string url, bool isVisited)
        {
            this._text = text;
            this._url = url;
            this._isVisited = isVisited;
        }

		public string text { get { return _text; } }
		public string url { get { return _url; } }
        public bool isVisited
        {
            get { return this._isVisited; }
            set
            {
                if (_isVisited != value)
                {
                    this._isVisited = value;
                }
            }
        }
	}

}
