/*
 * Computes a read-only summary line for an Xceed grid group. Each time the group's data rows
 * change, every SummaryTypes entry picks an aggregate for the cell at the same position. The
 * aggregate is a minimum, maximum, sum, rounded average, first value or row count, taken over that
 * column in the group's sorted data rows.
 */
using System;
using System.Collections;

using Xceed.Grid;

namespace Lanrarex.Ixvario.UI.Grid
{
	public class SummaryRow : ValueRow
	{
		#region " SummaryTypeEnum "

		public enum SummaryTypeEnum
		{
			Minimum,
			Maximum,
			Sum,
			Avg,
			Text,
			NoSummary,
			Count,
			Custom
		}

		#endregion

		#region " Members "

		private ArrayList m_summaryTypes = new ArrayList();

		#endregion

		#region " Construction "

		public SummaryRow() : base()
		{
		}

		public SummaryRow ( Xceed.Grid.RowSelector rowSelector ) : base ( rowSelector )
		{
		}


		/// <summary>
		/// Assigns the template's list reference, so the copy and the template share one
		/// SummaryTypes list and a change through either shows in both.
		/// </summary>
		protected SummaryRow ( SummaryRow template ) : base ( template )
		{
			m_summaryTypes = template.m_summaryTypes;

		}

		#endregion


		#region " Properties "


		[Xceed.Grid.ApplyToDesignerAttribute(true)]
		public IList SummaryTypes
		{
			get
			{
				return m_summaryTypes;
			}
		}

		protected override bool DefaultReadOnly
		{
			get
			{
				return true;
			}
		}

		public override bool IsReadOnlyAmbient
		{
			get
			{
				return false;
			}
		}

		#endregion


		#region " Methods "

		/// <summary>
		/// Builds the copy through the template constructor, so the copy shares the summary
		/// settings.
		/// </summary>
		protected override Xceed.Grid.Row CreateInstance()
		{
			return new SummaryRow ( this );
		}

		protected override void OnSiblingDataRowsChanged(EventArgs e)
		{
			base.OnSiblingDataRowsChanged (e);

			try
			{
				Xceed.Grid.Collections.ReadOnlyDataRowList sortedDataRows = base.ParentGroup.GetSortedDataRows ( true );

				Object val;

				// Entry i controls cell i; cells at or beyond SummaryTypes.Count are left
				// unchanged.
				for (int index = m_summaryTypes.Count - 1; index >= 0; --index )
				{

					// An entry that is not a SummaryTypeEnum throws InvalidCastException, which
					// the catch below handles.
					switch ((SummaryTypeEnum) m_summaryTypes[index] )
					{
						// Null and DBNull cells are skipped, so 5, null, 3 gives 3; if every cell
						// is skipped, the cell shows an empty string.
						case SummaryTypeEnum.Minimum :

							val = null;

							foreach (Xceed.Grid.DataRow row in sortedDataRows)
							{
								Object value = row.Cells[index].Value;

								if ( value == null || value is System.DBNull )
									continue;

								if ( val == null )
									val = value;
								else if ( ( Comparer.Default.Compare( value, val ) ) < 0 )
									val = value;
							}

							this.Cells[index].Value =  ( val != null ) ? val : string.Empty;
							break;


						case SummaryTypeEnum.Maximum :

							val = null;

							foreach (Xceed.Grid.DataRow row in sortedDataRows)
							{
								Object value = row.Cells[index].Value;

								if ( value == null || value is System.DBNull )
									continue;

								if ( val == null )
									val = value;
								else if ( ( Comparer.Default.Compare( value, val ) ) > 0 )
									val = value;
							}

							this.Cells[index].Value =  ( val != null ) ? val : string.Empty;
							break;


						case SummaryTypeEnum.Avg :

							double average = 0;
							int count = 0;

							foreach (Xceed.Grid.DataRow row in sortedDataRows)
							{
								Object value = row.Cells[index].Value;

								if ( value == null || value is System.DBNull )
									continue;

								average += System.Convert.ToDouble( value );
								count++;
							}

							// Divides by the non-null cells only: 10, null, 20 gives 30
							// / 2 = 15. With no non-null cells the result is NaN. Math.Round rounds halves
							// to even, so 2.5 becomes 2.
							this.Cells[index].Value = Math.Round ( average / count );

							break;


						case SummaryTypeEnum.Sum :

							double sum = 0;

							foreach (Xceed.Grid.DataRow row in sortedDataRows)
							{
								Object value = row.Cells[index].Value;

								if ( value == null || value is System.DBNull )
									continue;

								sum += System.Convert.ToDouble( value );
							}

							// With no rows or only null cells the sum is 0, not empty.
							this.Cells[index].Value = sum;

							break;


						case SummaryTypeEnum.Text :

							// Copies the value from the first row in sorted order.
							if (sortedDataRows.Count > 0 )
								this.Cells[index].Value = ((DataRow) sortedDataRows[0]).Cells[index].Value;
							else
								this.Cells[index].Value = string.Empty;

							break;

						// The number of rows; Custom and NoSummary fall to the default.
						case SummaryTypeEnum.Count :

							this.Cells[index].Value = sortedDataRows.Count;

							break;
						default:
							this.Cells[index].Value = string.Empty;
							break;

					}
				}
			}
			catch(Exception ex)
			{
				// Because the loop runs from the last column down, cells with a lower index than
				// the failing one keep their earlier values.
				Console.Out.WriteLine(ex.ToString());
			}
		}

		#endregion
	}
}
