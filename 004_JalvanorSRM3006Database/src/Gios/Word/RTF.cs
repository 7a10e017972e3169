/*
 * WordString holds text, run through Utility.Encode only when asked, and writes it out as bytes
 * from Utility.StringToByte when rendered to a stream. WordColumn is a cell range covering one
 * column across every row of its table. CompensatedWidth turns its relative width into a share of
 * the table's width, in proportion to the sum of all columns' widths.
 */
using System;
using System.IO;

namespace Gios.Word 
{
	#region WordString
	internal class WordString:IWordStreamer
	{
		string _value;

		public WordString(string Value,bool DoEncoding)
		{
			if(DoEncoding)
				_value=Utility.Encode(Value); 
			else
				_value=Value;
		}


		#region IWordStreamer Members

		public void RenderToStream(Stream ms)
		{
			byte[] barray=Utility.StringToByte(_value);
			ms.Write(barray,0,barray.Length);
		}

		#endregion
	}
	#endregion
	#region Column

	public class WordColumn:WordCellRange 
	{
		internal int Width;
		internal int index;

		public int Index
		{
			get{return index;}
		}

		internal WordColumn(WordTable WordTable,int index)
		{
			this.WordTable=WordTable;
			this.index=index;
			startColumn=index;
			endColumn=index;
			startRow=0;
			endRow=this.WordTable.rows-1;
		}

		public void SetWidth(int RelativeWidth)
		{
			Width=RelativeWidth;
		}

		/// <summary>
		/// Example: a table width of 9000 and column widths 1 and 2 give a total of 3, so the
		/// second column gets (9000/3)*2 = 6000. The result is cached on first read, so widths set
		/// later are ignored unless the cached value is 0.
		/// </summary>
		internal int CompensatedWidth
		{
			get
			{
				if(compensatedWidth!=0)
					return compensatedWidth;
				float totalWidth=0;
				foreach(WordColumn wc in WordTable.rtfColumns )
					totalWidth+=wc.Width;
				compensatedWidth=(int)((WordTable.width/totalWidth)*Width);
				return compensatedWidth;
			}
		}
		int compensatedWidth=0;
	}

	#endregion
}
