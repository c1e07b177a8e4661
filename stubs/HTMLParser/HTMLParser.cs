// HTMLParser ライブラリの代わり (stand-in): CSMDown が呼ぶメンバだけを持つ。
// パースは NuGet パッケージ HtmlAgilityPack が行う。
using System.Collections.Generic;
using HtmlAgilityPack;

namespace HTMLParser
{
	/// <summary>
	/// タグの属性
	/// </summary>
	public class Attribute
	{
		private string m_value;

		public Attribute(string value)
		{
			m_value = value;
		}

		public string Value
		{
			get { return m_value; }
		}
	}

	/// <summary>
	/// タグの属性の一覧
	/// </summary>
	public class AttributeList
	{
		private HtmlNode m_node;

		public AttributeList(HtmlNode node)
		{
			m_node = node;
		}

		/// <summary>
		/// 名前で属性を返す。タグにその属性がなければ null
		/// </summary>
		public Attribute this[string name]
		{
			get
			{
				HtmlAttribute attr = m_node.Attributes[name];
				if (attr == null)
				{
					return null;
				}
				return new Attribute(attr.DeEntitizeValue);
			}
		}
	}

	/// <summary>
	/// HTMLを文書順にタグ単位で読み進めるパーサ
	/// </summary>
	public class ParseHTML
	{
		private List<HtmlNode> m_tags = new List<HtmlNode>();
		private int m_index = 0;
		private HtmlNode m_tag = null;

		/// <summary>
		/// パースするHTML
		/// </summary>
		public string Source
		{
			set
			{
				HtmlDocument document = new HtmlDocument();
				document.LoadHtml(value);
				m_tags.Clear();
				foreach (HtmlNode node in document.DocumentNode.Descendants())
				{
					if (node.NodeType == HtmlNodeType.Element)
					{
						m_tags.Add(node);
					}
				}
				m_index = 0;
				m_tag = null;
			}
		}

		public bool Eof()
		{
			return m_index >= m_tags.Count;
		}

		/// <summary>
		/// 次のタグを読む。タグを読んだときは 0 を返す
		/// </summary>
		public char Parse()
		{
			m_tag = m_tags[m_index];
			m_index++;
			return (char)0;
		}

		/// <summary>
		/// 最後に読んだタグの属性の一覧
		/// </summary>
		public AttributeList GetTag()
		{
			return new AttributeList(m_tag);
		}
	}
}
