/*
 * Accumulates production and treatment totals when constructed. It reads the record lists held by
 * DatabaseData and filters each record by selected provider and guarantor billing type. Amounts
 * are summed into previous-month, current month-to-date, next-month and year-to-date buckets,
 * split between dentists and everyone else. Before any totals are computed, the constructor builds
 * a table of adjustment type ids that count as production, from the private INF entries and the
 * adjustment definitions, because the adjustment pass reads that table. Each counted production
 * amount is also passed to the shared AllProviders object, whose available and scheduled times are
 * the divisors for the hourly and daily averages. Percentages are computed last, once every total
 * is final, and all results are exposed through read-only properties.
 */
using System;
using System.Collections.Generic;
using Dtx.PORep.Production;
using Dtx.PORep.Finance;
using Dtx.ReportBase;
using Dtx.BizRules;
using Dtx.Persist;
using Dtx.PORep.Misc;

namespace RptPracticeDiagnostic
{
	/// <summary>
	/// All totals are computed once, in the constructor, and no method recomputes them, so a
	/// different DatabaseData needs a new instance.
	/// </summary>
	public class ProductionData
	{
		/// <summary>
		/// Fixed capacity of m_adjustmentProductionTypes. FillProductionString writes one slot per
		/// production id, so more than 40 ids raise IndexOutOfRangeException, and slots past the
		/// last id stay 0.
		/// </summary>
		private const int	_ADJ_TYPE_ARRAY_SIZE = 40;
		
		/// <summary>
		/// Raw comma-split values of the PRODUCTION and COLLECTIONS INF entries. An empty entry
		/// splits into one empty string, not an empty array.
		/// </summary>
		private string[]							m_unfilteredProductionRecs;
		private string[]							m_unfilteredCollectionRecs;
		
		/// <summary>
		/// Ids left after dropping any id listed in both INF entries. m_productionRecs also gains
		/// the '+' adjustment definitions listed in neither.
		/// </summary>
		private List<string>						m_collectionRecs;
		private List<string>						m_productionRecs;
		
		/// <summary>
		/// Copied from DatabaseData in InitData. The month-to-date windows end at this date
		/// inclusive.
		/// </summary>
		private DateTime							m_asOfDate;
		
		//providers
		private decimal								m_MTD_prevTotalProduction;
		/// <summary>
		/// These hold procedures and initial balances only. Charges and adjustments are kept apart
		/// and are added only in the Adjusted properties.
		/// </summary>
		private decimal								m_MTD_totalProduction;
		private decimal								m_YTD_totalProduction;
		
		private decimal								m_MTD_prevProductionAdjustments;
		/// <summary>
		/// Fed by both finance and late charges and production-type adjustments.
		/// </summary>
		private decimal								m_MTD_productionAdjustments;
		private decimal								m_YTD_productionAdjustments;
		
		// dentists
		private decimal								m_MTD_prevTotalDentistProduction;
		private decimal								m_MTD_totalDentistProduction;
		/// <summary>
		/// Next-month totals come from completed procedures only. The setter is public, so callers
		/// can overwrite them after construction.
		/// </summary>
		public decimal								Next_totalDentistProduction { get; set; }
		private decimal								m_YTD_totalDentistProduction;
		// Hygienists
		private decimal								m_MTD_prevTotalHygienistProduction;
		private decimal								m_MTD_totalHygienistProduction;
		public decimal								Next_totalHygienistProduction { get; set; }
		private decimal								m_YTD_totalHygienistProduction;

		/// <summary>
		/// Whole percentages of the matching total production, clamped to 100 and left at 0 when
		/// that total is zero.
		/// </summary>
		private	int									m_MTD_prevTotalDentistProduction_percent;
		private	int									m_MTD_totalDentistProduction_percent;
		private	int									m_YTD_totalDentistProduction_percent;

		private int									m_MTD_prevTotalHygienistProduction_percent;
		private int									m_MTD_totalHygienistProduction_percent;
		private int									m_YTD_totalHygienistProduction_percent;

		/// <summary>
		/// Added in exactly the same branches as the m_*_totalProduction fields, so each holds the
		/// same sum as its counterpart.
		/// </summary>
		private decimal								m_MTD_prevTotalProviderProduction;
		private decimal								m_MTD_totalProviderProduction;
		public decimal								Next_totalProviderProduction { get; set; }
		private decimal								m_YTD_totalProviderProduction;

		/// <summary>
		/// Diagnosed amounts combine plan procedures with completed procedures. They are the
		/// denominators of the accepted percentages.
		/// </summary>
		private decimal								m_MTD_prevTotalAmountOfTxDiagnosed;
		private decimal								m_MTD_totalAmountOfTxDiagnosed;
		private decimal								m_YTD_totalAmountOfTxDiagnosed;

		private decimal				                m_MTD_prevTotalAmountOfTxAccepted;
		private decimal				                m_MTD_totalAmountOfTxAccepted;
		private decimal								m_YTD_totalAmountOfTxAccepted;

		/// <summary>
		/// Accepted as a rounded whole percentage of diagnosed. These have no clamp, so they pass
		/// 100 when accepted exceeds diagnosed.
		/// </summary>
		private int	                                m_MTD_prevTotalAmountOfTxAccepted_percent;
		private int	                                m_MTD_totalAmountOfTxAccepted_percent;
		private int	                                m_YTD_totalAmountOfTxAccepted_percent;

		private DatabaseData						m_databaseData;
		private AllProviders						m_allProviders;
		/// <summary>
		/// Adjustment type ids that count as production, matched against AdjustmentRecord.OrderX.
		/// </summary>
		private short[]								m_adjustmentProductionTypes;
		
		/// <summary>
		/// Order matters here. m_allProviders must be set and the adjustment table loaded before
		/// InitData runs the passes, because CalculateProcedures adds into m_allProviders and
		/// CalculateAdjustments reads m_adjustmentProductionTypes.
		/// </summary>
		public ProductionData( DatabaseData dbData, AllProviders allProviders )
		{
			m_databaseData = dbData;
			
			m_MTD_prevTotalProduction = new decimal( 0 );
			m_MTD_totalProduction = new decimal( 0 );
			m_YTD_totalProduction = new decimal( 0 );
		
			m_MTD_prevProductionAdjustments = new decimal( 0 );
			m_MTD_productionAdjustments = new decimal( 0 );
			m_YTD_productionAdjustments = new decimal( 0 );
		
			m_MTD_prevTotalDentistProduction = new decimal( 0 );
			m_MTD_totalDentistProduction = new decimal( 0 );
			this.Next_totalDentistProduction = new decimal( 0 );
			m_YTD_totalDentistProduction = new decimal( 0 );
		
			m_MTD_prevTotalHygienistProduction = new decimal( 0 );
			m_MTD_totalHygienistProduction = new decimal( 0 );
			this.Next_totalHygienistProduction = new decimal( 0 );
			m_YTD_totalHygienistProduction = new decimal( 0 );
		
			m_MTD_prevTotalDentistProduction_percent = 0;
			m_MTD_totalDentistProduction_percent = 0;
			m_YTD_totalDentistProduction_percent = 0;

			m_MTD_prevTotalHygienistProduction_percent = 0;
			m_MTD_totalHygienistProduction_percent = 0;
			m_YTD_totalHygienistProduction_percent = 0;
		
			m_MTD_prevTotalProviderProduction = new decimal( 0 );
			m_MTD_totalProviderProduction = new decimal( 0 );
			this.Next_totalProviderProduction = new decimal( 0 );
			m_YTD_totalProviderProduction = new decimal( 0 );

			m_MTD_prevTotalAmountOfTxDiagnosed = new decimal( 0 );
			m_MTD_totalAmountOfTxDiagnosed = new decimal( 0 );
			m_YTD_totalAmountOfTxDiagnosed = new decimal( 0 );

			m_MTD_prevTotalAmountOfTxAccepted = new decimal( 0 );
			m_MTD_totalAmountOfTxAccepted = new decimal( 0 );
			m_YTD_totalAmountOfTxAccepted = new decimal( 0 );

			m_MTD_prevTotalAmountOfTxAccepted_percent = 0;
			m_MTD_totalAmountOfTxAccepted_percent = 0;
			m_YTD_totalAmountOfTxAccepted_percent = 0;

			 m_allProviders = allProviders;
			
			LoadAdjustmentTypes();
			InitData();
		}
		
		/// <summary>
		/// The ByEntryDate filter option decides whether procedures, balances, charges and
		/// adjustments are dated by CreateDate or by Date.
		/// </summary>
		private void InitData()
		{
			m_asOfDate = m_databaseData.m_asOfDate;
		
			CalculateProduction( m_databaseData.m_filterOptions.ByEntryDate );
		}
		
		public DateTime				PreviousMonth
		{
			get{ return m_databaseData.m_firstDayOfPreviousMonth; }
		}

		public int					MTD_prevTotalDentistProduction_percent
		{
			get { return m_MTD_prevTotalDentistProduction_percent; }
		}
		
		public int					MTD_totalDentistProduction_percent
		{
			get { return m_MTD_totalDentistProduction_percent; }
		}
		
		public int					YTD_totalDentistProduction_percent
		{
			get { return m_YTD_totalDentistProduction_percent; }
		}
		
		public int					MTD_prevTotalHygienistProduction_percent
		{
			get { return m_MTD_prevTotalHygienistProduction_percent; }
		}
		
		public int					MTD_totalHygienistProduction_percent 
		{
			get { return m_MTD_totalHygienistProduction_percent; }
		}
		
		public int					YTD_totalHygienistProduction_percent 
		{
			get { return m_YTD_totalHygienistProduction_percent; }
		}

		/// <summary>
		/// Sums accepted treatment from two sources, always by record Date, whatever the entry-date
		/// option. Plan procedures count when positive, not rejected, and their TxCaseId has a case
		/// status record. Completed procedures count only when their TpDate is before EarlyDate.
		/// </summary>
		private void CalculateTpProceduresAccepted()
		{
			DateTime	checkDate;
			DateTime    earlyDate = m_databaseData.EarlyDate;

			#region         Calculate for treatment plan procedures accepted
			foreach ( ProcTxRecord record in m_databaseData.m_TxPlanProcedures )
			{
				checkDate = record.Date;
				if ( record.Amount > 0
					&& record.ChartStatus != (Int16)ChartStatusEnum.RejectedStatus
					&& m_databaseData.m_filterOptions.IsProviderSelected( record.ProviderId ) 
					&& m_databaseData.GuarHasSelectedBillingType( record.GuarId ) )
				{
					// The previous month is matched on month and year, so any day in it counts,
					// while the current month is bounded by the as-of date. The else keeps a
					// record out of both monthly buckets at once, and YTD is tested separately.
					if ( checkDate.Month == m_databaseData.m_firstDayOfPreviousMonth.Month && checkDate.Year == m_databaseData.m_firstDayOfPreviousMonth.Year 
						&& m_databaseData.IsTxCaseStatusRecordFound( record.TxCaseId ) )
					{
						m_MTD_prevTotalAmountOfTxAccepted += record.Amount;
					}
					else if ( checkDate >= m_databaseData.m_firstDayOfThisMonth && checkDate <= m_asOfDate
						&& m_databaseData.IsTxCaseStatusRecordFound( record.TxCaseId ) )
					{
						m_MTD_totalAmountOfTxAccepted += record.Amount;
					}

					if ( checkDate >= m_databaseData.m_firstDayOfYear && checkDate <= m_databaseData.m_asOfDate
							&& m_databaseData.IsTxCaseStatusRecordFound( record.TxCaseId ) )
					{
						m_YTD_totalAmountOfTxAccepted += record.Amount;
					}
				}
			}
			#endregion      Calculate for treatment plan procedures accepted

			#region         Calculate for completed procedures accepted
			foreach ( CompletedProcedureRecord record in m_databaseData.m_completedTxProcedures )
			{
				checkDate = record.Date;
				if ( record.Amount > 0
					&& m_databaseData.m_filterOptions.IsProviderSelected( record.ProviderId )
					&& m_databaseData.GuarHasSelectedBillingType( record.GuarId ) )
				{
					// Unlike the plan loop above, these monthly checks are not chained with else,
					// and each requires TpDate before EarlyDate.
					if ( checkDate.Month == m_databaseData.m_firstDayOfPreviousMonth.Month && checkDate.Year == m_databaseData.m_firstDayOfPreviousMonth.Year
						&& record.TpDate < earlyDate )
					{
						m_MTD_prevTotalAmountOfTxAccepted += record.Amount;
					}

					if ( checkDate >= m_databaseData.m_firstDayOfThisMonth && checkDate <= m_asOfDate
						&& record.TpDate < earlyDate )
					{
						m_MTD_totalAmountOfTxAccepted += record.Amount;
					}

					if ( checkDate >= m_databaseData.m_firstDayOfYear && checkDate <= m_databaseData.m_asOfDate
							&& record.TpDate < earlyDate )
					{
						m_YTD_totalAmountOfTxAccepted += record.Amount;
					}
				}
			}
			#endregion      Calculate for completed procedures accepted
		}

		/// <summary>
		/// Sums diagnosed treatment, always by record Date. A completed procedure counts for a
		/// period in either of two cases: its TpDate falls in that period and it was completed on
		/// or after the period start, or it was completed within the period and its TpDate is
		/// before EarlyDate. Plan procedures count by their own date when not rejected.
		/// </summary>
		private void CalculateTpProceduresDiagnosed()
		{
			DateTime	checkDate;
		    DateTime    earlyDate = m_databaseData.EarlyDate;

            #region         Calculate from completed treatment plan procedures
			foreach ( CompletedProcedureRecord record in m_databaseData.m_completedTxProcedures )
			{
				checkDate = record.Date;
				if ( record.Amount > 0 
					&& m_databaseData.m_filterOptions.IsProviderSelected( record.ProviderId )
					&& m_databaseData.GuarHasSelectedBillingType( record.GuarId ) )
				{
					// For example, with March as the previous month and an as-of date of 15 April,
					// a procedure planned 20 March and completed 10 April adds to the
					// previous-month sum through the first clause, which has no upper bound on the
					// completion date.
					if ( ( checkDate >= m_databaseData.m_firstDayOfPreviousMonth && ( record.TpDate.Month == m_databaseData.m_firstDayOfPreviousMonth.Month && record.TpDate.Year == m_databaseData.m_firstDayOfPreviousMonth.Year ) ) 
						|| ( checkDate >= m_databaseData.m_firstDayOfPreviousMonth && checkDate < m_databaseData.m_firstDayOfThisMonth && record.TpDate < earlyDate ) )
					{
						m_MTD_prevTotalAmountOfTxDiagnosed += record.Amount;
					}
					// For the current month, the first clause bounds TpDate by the as-of date and
					// the second bounds the completion date.
					if ( ( checkDate >= m_databaseData.m_firstDayOfThisMonth && ( record.TpDate >= m_databaseData.m_firstDayOfThisMonth && record.TpDate <= m_databaseData.m_asOfDate ) )
						|| ( checkDate >= m_databaseData.m_firstDayOfThisMonth && checkDate <= m_asOfDate && record.TpDate < earlyDate ) )
					{
						m_MTD_totalAmountOfTxDiagnosed += record.Amount;
					}

					// As in the month, a completion dated on the as-of date counts through the second
					// clause.
					if ( ( checkDate >= m_databaseData.m_firstDayOfYear && ( record.TpDate >= m_databaseData.m_firstDayOfYear && record.TpDate <= m_databaseData.m_asOfDate ) )
						|| ( checkDate >= m_databaseData.m_firstDayOfYear && checkDate <= m_databaseData.m_asOfDate && record.TpDate < earlyDate ) )
					{
                        m_YTD_totalAmountOfTxDiagnosed += record.Amount;
					}
				}
			}
			#endregion      Calculate from completed treatment plan procedures

			#region         Calculate for treatment plan procedures
			foreach ( ProcTxRecord record in m_databaseData.m_TxPlanProcedures )
			{
				checkDate = record.Date;
				if ( record.Amount > 0 
					&& record.ChartStatus != (Int16)ChartStatusEnum.RejectedStatus
					&& m_databaseData.m_filterOptions.IsProviderSelected( record.ProviderId )
					&& m_databaseData.GuarHasSelectedBillingType( record.GuarId ) )
				{
					// Plan procedures are matched on whole months. The current month is the as-of
					// date's month with no cut at the as-of date, unlike the completed loop above.
					if ( checkDate.Month == m_databaseData.m_firstDayOfPreviousMonth.Month && checkDate.Year == m_databaseData.m_firstDayOfPreviousMonth.Year )
					{
						m_MTD_prevTotalAmountOfTxDiagnosed += record.Amount;
					}
					
					if ( checkDate.Month == m_asOfDate.Month && checkDate.Year == m_asOfDate.Year )
					{
						m_MTD_totalAmountOfTxDiagnosed += record.Amount;
					}
					
					if ( checkDate >= m_databaseData.m_firstDayOfYear && checkDate <= m_databaseData.m_asOfDate )
					{
						m_YTD_totalAmountOfTxDiagnosed += record.Amount;
					}
				}
			}
			#endregion      Calculate for treatment plan procedures
		}
		
		/// <summary>
		/// Any provider for whom ProviderIsDentist is false goes into the hygienist sums, so
		/// dentist plus hygienist always equals the total for each period.
		/// </summary>
		private void CalculateProcedures( bool useCreateDate )
		{
			DateTime		checkDate;
			
			foreach ( CompletedProcedureRecord record in m_databaseData.m_completedProcedures )
			{
				if ( useCreateDate )
				{
					checkDate = record.CreateDate;
				}
				else
				{
					checkDate = record.Date;
				}
				
				// Only positive amounts for a selected provider and a guarantor with a selected
				// billing type count. The balance, charge and treatment passes apply the same
				// three tests, while adjustments use the type table instead of the amount test.
				if ( record.Amount > 0 && m_databaseData.m_filterOptions.IsProviderSelected( record.ProviderId ) 
					&& m_databaseData.GuarHasSelectedBillingType( record.GuarId ) )
				{
					// Every qualifying record reaches AllProviders before any window test,
					// including records outside all report windows.
					m_allProviders.AddProductionAmount( record.ProviderId, checkDate, record.Amount );
					
					// Previous month, current month-to-date and next month are exclusive through
					// else-if, while YTD is tested on its own. So a 200.00 procedure dated 10
					// April, with an as-of date of 15 April, adds 200.00 to both the MTD and YTD
					// totals. One dated later in April misses both unless it falls in the
					// next-month range.
					if ( checkDate.Month == m_databaseData.m_firstDayOfPreviousMonth.Month && checkDate.Year == m_databaseData.m_firstDayOfPreviousMonth.Year )
					{
							m_MTD_prevTotalProduction += record.Amount;
						if ( m_allProviders.ProviderIsDentist( record.ProviderId ) )
							m_MTD_prevTotalDentistProduction += record.Amount;
						else
							m_MTD_prevTotalHygienistProduction += record.Amount;
						m_MTD_prevTotalProviderProduction += record.Amount;
					}
					else if ( checkDate >= m_databaseData.m_firstDayOfThisMonth && checkDate <= m_asOfDate )
					{
							m_MTD_totalProduction += record.Amount;
						if ( m_allProviders.ProviderIsDentist( record.ProviderId ) )
							m_MTD_totalDentistProduction += record.Amount;
						else
							m_MTD_totalHygienistProduction += record.Amount;
						m_MTD_totalProviderProduction += record.Amount;
					}
					else if ( checkDate >= m_databaseData.m_firstDayOfNextMonth && checkDate <= m_databaseData.m_lastDayOfNextMonth )
					{
						if ( m_allProviders.ProviderIsDentist( record.ProviderId ) )
							this.Next_totalDentistProduction += record.Amount;
						else
							this.Next_totalHygienistProduction += record.Amount;
						this.Next_totalProviderProduction += record.Amount;
					}
					
					if ( checkDate >= m_databaseData.m_firstDayOfYear && checkDate <= m_databaseData.m_asOfDate )
					{
						m_YTD_totalProduction += record.Amount;
						if ( m_allProviders.ProviderIsDentist( record.ProviderId ) )
							m_YTD_totalDentistProduction += record.Amount;
						else
							m_YTD_totalHygienistProduction += record.Amount;
						m_YTD_totalProviderProduction += record.Amount;
					}
				}
			}
		}
		
		/// <summary>
		/// Rounds each ratio to a whole percent by scaling to tenths. The (int) cast truncates,
		/// then adding 5 and dividing by 10 in integers rounds half up. For example, 3000 dentist
		/// out of 7000 total gives 0.4285..., then 428, then 433, then 43. A zero denominator skips
		/// the block and leaves the constructor's 0.
		/// </summary>
		private void CalculatePercents()
		{
			if ( m_MTD_prevTotalProduction != 0 )
			{
				m_MTD_prevTotalDentistProduction_percent = (int)((decimal)( m_MTD_prevTotalDentistProduction / m_MTD_prevTotalProduction ) * 1000) + 5;
				m_MTD_prevTotalDentistProduction_percent /= 10;
				if ( m_MTD_prevTotalDentistProduction_percent > 100 )
					m_MTD_prevTotalDentistProduction_percent = 100;
			}
			
			if ( m_MTD_totalProduction != 0 )
			{
				m_MTD_totalDentistProduction_percent = (int)((decimal)( m_MTD_totalDentistProduction / m_MTD_totalProduction ) * 1000) + 5;
				m_MTD_totalDentistProduction_percent /= 10;
				if ( m_MTD_totalDentistProduction_percent > 100 )
					m_MTD_totalDentistProduction_percent = 100;
			}
			
			if ( m_YTD_totalProduction != 0 )
			{
				m_YTD_totalDentistProduction_percent = (int)((decimal)( m_YTD_totalDentistProduction / m_YTD_totalProduction ) * 1000) + 5;
				m_YTD_totalDentistProduction_percent /= 10;
				if ( m_YTD_totalDentistProduction_percent > 100 )
					m_YTD_totalDentistProduction_percent = 100;
			}

			if ( m_MTD_prevTotalProduction != 0 )
			{
				m_MTD_prevTotalHygienistProduction_percent = (int)((decimal)( m_MTD_prevTotalHygienistProduction / m_MTD_prevTotalProduction ) * 1000) + 5;
				m_MTD_prevTotalHygienistProduction_percent /= 10;
				if ( m_MTD_prevTotalHygienistProduction_percent > 100 )
					m_MTD_prevTotalHygienistProduction_percent = 100;
			}
			
			if ( m_MTD_totalProduction != 0 )
			{
				m_MTD_totalHygienistProduction_percent = (int)((decimal)( m_MTD_totalHygienistProduction / m_MTD_totalProduction ) * 1000) + 5;
				m_MTD_totalHygienistProduction_percent /= 10;
				if ( m_MTD_totalHygienistProduction_percent > 100 )
					m_MTD_totalHygienistProduction_percent = 100;
			}
			
			if ( m_YTD_totalProduction != 0 )
			{
				m_YTD_totalHygienistProduction_percent = (int)((decimal)( m_YTD_totalHygienistProduction / m_YTD_totalProduction ) * 1000) + 5;
				m_YTD_totalHygienistProduction_percent /= 10;
				if ( m_YTD_totalHygienistProduction_percent > 100 )
					m_YTD_totalHygienistProduction_percent = 100;
			}
			
			// Accepted and diagnosed come from differently filtered records, so this ratio can
			// pass 100. For example, 1500 accepted over 1000 diagnosed gives 1500 + 5 = 1505, and
			// 1505 / 10 = 150.
			if ( m_MTD_prevTotalAmountOfTxDiagnosed != 0.0M )
			{
				m_MTD_prevTotalAmountOfTxAccepted_percent = (int)((decimal)( m_MTD_prevTotalAmountOfTxAccepted / m_MTD_prevTotalAmountOfTxDiagnosed ) * 1000) + 5 ;
				m_MTD_prevTotalAmountOfTxAccepted_percent /= 10;
			}

			if ( m_MTD_totalAmountOfTxDiagnosed != 0.0M )
			{
				m_MTD_totalAmountOfTxAccepted_percent = (int)((decimal)( m_MTD_totalAmountOfTxAccepted / m_MTD_totalAmountOfTxDiagnosed ) * 1000) + 5;
				m_MTD_totalAmountOfTxAccepted_percent /= 10;
			}

			if ( m_YTD_totalAmountOfTxDiagnosed != 0.0M )
			{
				m_YTD_totalAmountOfTxAccepted_percent = (int)((decimal)( m_YTD_totalAmountOfTxAccepted / m_YTD_totalAmountOfTxDiagnosed ) * 1000) + 5;
				m_YTD_totalAmountOfTxAccepted_percent /= 10;
			}
		}
		
		/// <summary>
		/// Meant to be called after construction. Each ProviderData is handed this instance to read
		/// the totals the constructor already computed.
		/// </summary>
		public void CalculateProductionPercents( ProviderDataCollection providerCollection )
		{
			foreach ( ProviderData provider in providerCollection )
			{
				provider.CalculateProductionPercents( this );
			}
		}
		
		/// <summary>
		/// Works like CalculateProcedures but uses TotalAmount and has no next-month bucket.
		/// </summary>
		private void CalculateInitialBalances( bool useCreateDate )
		{
			DateTime		checkDate;
			
			foreach ( BalInitRecord record in m_databaseData.m_initialBalance )
			{
				if ( useCreateDate )
				{
					checkDate = record.CreateDate;
				}
				else
				{
					checkDate = record.Date;
				}
				
				if ( record.TotalAmount > 0 && m_databaseData.m_filterOptions.IsProviderSelected( record.ProviderId ) && m_databaseData.GuarHasSelectedBillingType( record.GuarId ) )
				{
					m_allProviders.AddProductionAmount( record.ProviderId, checkDate, record.TotalAmount );
					
					if ( checkDate.Month == m_databaseData.m_firstDayOfPreviousMonth.Month && checkDate.Year == m_databaseData.m_firstDayOfPreviousMonth.Year )
					{
							m_MTD_prevTotalProduction += record.TotalAmount;
						if ( m_allProviders.ProviderIsDentist( record.ProviderId ) )
							m_MTD_prevTotalDentistProduction += record.TotalAmount;
						else
							m_MTD_prevTotalHygienistProduction += record.TotalAmount;
						m_MTD_prevTotalProviderProduction += record.TotalAmount;
					}
					else if ( checkDate.Month == m_asOfDate.Month && checkDate.Year == m_asOfDate.Year )
					{
							m_MTD_totalProduction += record.TotalAmount;
						if ( m_allProviders.ProviderIsDentist( record.ProviderId ) )
							m_MTD_totalDentistProduction += record.TotalAmount;
						else
							m_MTD_totalHygienistProduction += record.TotalAmount;
						m_MTD_totalProviderProduction += record.TotalAmount;
					}
				
					if ( checkDate >= m_databaseData.m_firstDayOfYear && checkDate <= m_databaseData.m_asOfDate )
					{
							m_YTD_totalProduction += record.TotalAmount;
						if ( m_allProviders.ProviderIsDentist( record.ProviderId ) )
							m_YTD_totalDentistProduction += record.TotalAmount;
						else
							m_YTD_totalHygienistProduction += record.TotalAmount;
						m_YTD_totalProviderProduction += record.TotalAmount;
					}
				}
			}
		}
		
		/// <summary>
		/// Finance and late charges go only into the adjustment totals and are never passed to
		/// AllProviders, so they don't reach the averages.
		/// </summary>
		private void CalculateFinanceAndLateCharges( bool useCreateDate )
		{
			DateTime		checkDate;
			
			foreach ( FinAndLateChargeRecord record in m_databaseData.m_financeAndLateCharges )
			{
				if ( useCreateDate )
				{
					checkDate = record.CreateDate;
				}
				else
				{
					checkDate = record.Date;
				}
				
				if ( record.Amount > 0 && m_databaseData.m_filterOptions.IsProviderSelected( record.ProviderId ) && m_databaseData.GuarHasSelectedBillingType( record.GuaratorId ) )
				{
					if ( checkDate.Month == m_databaseData.m_firstDayOfPreviousMonth.Month && checkDate.Year == m_databaseData.m_firstDayOfPreviousMonth.Year )
					{
						m_MTD_prevProductionAdjustments += record.Amount;
					}
					else if ( checkDate.Month == m_asOfDate.Month && checkDate.Year == m_asOfDate.Year )
					{
						m_MTD_productionAdjustments += record.Amount;
					}
				
					if ( checkDate >= m_databaseData.m_firstDayOfYear && checkDate <= m_databaseData.m_asOfDate )
					{
						m_YTD_productionAdjustments += record.Amount;
					}
				}
			}
		}
		
		/// <summary>
		/// Only records whose OrderX is in the production table count. There is no Amount &gt; 0
		/// test, so negative adjustments lower the totals. Months are matched on month and year, as
		/// for charges.
		/// </summary>
		private void CalculateAdjustments( bool useCreateDate )
		{
			DateTime		checkDate;
			
			foreach ( AdjustmentRecord record in m_databaseData.m_adjustments )
			{
				if ( useCreateDate )
				{
					checkDate = record.CreateDate;
				}
				else
				{
					checkDate = record.Date;
				}
				
				if ( IsAdjustmentProduction( record ) && m_databaseData.m_filterOptions.IsProviderSelected( record.ProviderId ) && m_databaseData.GuarHasSelectedBillingType( record.GuarId ) )
				{
					if ( checkDate.Month == m_databaseData.m_firstDayOfPreviousMonth.Month && checkDate.Year == m_databaseData.m_firstDayOfPreviousMonth.Year )
					{
						m_MTD_prevProductionAdjustments += record.Amount;
					}
					else if ( checkDate.Month == m_asOfDate.Month && checkDate.Year == m_asOfDate.Year )
					{
						m_MTD_productionAdjustments += record.Amount;
					}
				
					if ( checkDate >= m_databaseData.m_firstDayOfYear && checkDate <= m_databaseData.m_asOfDate )
					{
						m_YTD_productionAdjustments += record.Amount;
					}
				}
			}
		}
		
		/// <summary>
		/// Linear scan of the fixed 40-slot table that stops at the first match.
		/// </summary>
		private bool IsAdjustmentProduction( AdjustmentRecord record )
		{
			int			index;
			bool		result = false;
			
			for ( index = 0; index < m_adjustmentProductionTypes.Length && !result; index++ )
			{
				if ( m_adjustmentProductionTypes[ index ] == record.OrderX )
				{
					result = true;
				}
			}
			
			return result;
		}

		/// <summary>
		/// Must run before CalculateAdjustments, because it fills the table that pass reads. A
		/// missing INF entry defaults to an empty string, which splits into a single empty item.
		/// </summary>
		private void LoadAdjustmentTypes()
		{
			EntityCollection		defRecAdjTypes;
			
			defRecAdjTypes = DefAdjustmentRecord.LoadAll();
			
			string			productionEntry = InfFuncs.GetPrivateInfEntry( "ADJUSTMENTS", "PRODUCTION", "" );
			m_unfilteredProductionRecs = productionEntry.Split( ',' );
			
			string			collectionEntry = InfFuncs.GetPrivateInfEntry( "ADJUSTMENTS", "COLLECTIONS", "" );
			m_unfilteredCollectionRecs = collectionEntry.Split( ',' );
			
			m_collectionRecs = new List<string>();
			m_productionRecs = new List<string>();
			FillProductionString( defRecAdjTypes );
		}
		
		/// <summary>
		/// For example, PRODUCTION "3,5,7" and COLLECTIONS "5,9" give collections [9] and
		/// production [3,7], since an id listed in both is dropped from both. A definition with id
		/// 5 and a '+'-prefixed description is then in neither list, so it is added back to
		/// production.
		/// </summary>
		private void FillProductionString( EntityCollection defRecAdjTypes )
		{
			bool		inProduction = false;
			int			i = 0;
			string		productionRec;
			string		collectionRec;
			
			foreach ( string strRecAux in m_unfilteredCollectionRecs )
			{
				inProduction = false;
				for ( i = 0; i < m_unfilteredProductionRecs.Length && !inProduction; i++ )
				{
					productionRec = m_unfilteredProductionRecs[ i ];
					if ( string.Compare( strRecAux, productionRec ) == 0 )
					{
						inProduction = true;
					}
				}
				
				if ( !inProduction )
				{
					m_collectionRecs.Add( strRecAux );
				}
			}
			
			foreach ( string strRecAux in m_unfilteredProductionRecs )
			{
				inProduction = false;
				for ( i = 0; i < m_unfilteredCollectionRecs.Length && !inProduction; i++ )
				{
					collectionRec = m_unfilteredCollectionRecs[ i ];
					if ( string.Compare( collectionRec, strRecAux ) == 0 )
					{
						inProduction = true;
					}
				}
				
				if ( !inProduction )
				{
					m_productionRecs.Add( strRecAux );
				}
			}
			
			// Only definitions in neither filtered list whose Description begins with '+' are
			// appended. This runs after both lists are final, because RecIsProduction and
			// RecIsCollection read them.
			foreach ( DefAdjustmentRecord record in defRecAdjTypes )
			{
				if ( !RecIsProduction( record ) && !RecIsCollection( record ) && record.Description[0] == '+' )
				{
					m_productionRecs.Add( record.DefId.ToString() );
				}
			}
			
			i = 0;
			m_adjustmentProductionTypes = new short[ RptPracticeDiagnostic.ProductionData._ADJ_TYPE_ARRAY_SIZE ];
			
			// Empty strings, such as one from an empty INF entry, become id 0. Other entries go
			// through Convert.ToInt16, which throws on non-numeric text or on values outside the
			// short range.
			for ( i = 0; i < m_productionRecs.Count; i++ )
			{
				if ( m_productionRecs[ i ].Length > 0 )
				{
					m_adjustmentProductionTypes[ i ] = Convert.ToInt16( m_productionRecs[ i ] );
				}
				else
				{
					m_adjustmentProductionTypes[ i ] = 0;
				}
			}
		}
		
		/// <summary>
		/// Scans the whole list with string.Compare and needs an exact string match, so an entry
		/// "05" does not match DefId 5.
		/// </summary>
		private bool RecIsProduction( DefAdjustmentRecord defRec )
		{
			bool		found = false;
			
			foreach ( string prodRec in m_productionRecs )
			{
				string str = prodRec;
				if ( string.Compare( str, defRec.DefId.ToString() ) == 0 )
				{
					found = true;
				}
			}

			return found;
		}
		
		private bool RecIsCollection( DefAdjustmentRecord defRec )
		{
			bool		found = false;
			
			foreach ( string collRec in m_collectionRecs )
			{
				string str = collRec;
				if ( string.Compare( str, defRec.DefId.ToString() ) == 0 )
				{
					found = true;
				}
			}
			
			return found;
		}

		/// <summary>
		/// Production sources are summed first, then diagnosed and accepted, and CalculatePercents
		/// runs last because it divides totals the earlier passes fill. The flag reaches only the
		/// first four passes.
		/// </summary>
		private void CalculateProduction( bool useCreateDate )
		{
			CalculateProcedures( useCreateDate );

			CalculateInitialBalances( useCreateDate );
			CalculateFinanceAndLateCharges( useCreateDate );
			CalculateAdjustments( useCreateDate );
			CalculateTpProceduresDiagnosed();
			CalculateTpProceduresAccepted();
			CalculatePercents();
		}
		
		/// <summary>
		/// Divides and formats the result with Utilities.GetMoneyString. A zero denominator returns
		/// the numerator itself with " /0" appended instead of dividing. For example, 4500 over 0
		/// gives the money string of 4500 followed by " /0", while 4500 over 30 gives that of 150.
		/// </summary>
		private string GetProductionString( decimal numerator, decimal denominator )
		{
			string		productionString = "";
			
			decimal		aveProduction = new decimal( 0 ); 

			if ( denominator == 0 )
			{
				aveProduction = numerator;
				productionString = Utilities.GetMoneyString( aveProduction ) + " /0";
			}
			else
			{
				aveProduction = numerator / denominator;
				productionString = Utilities.GetMoneyString( aveProduction );
			}
				
			return productionString;
		}
		
		/// <summary>
		/// Each average is computed on read, dividing a stored total by AllProviders' available
		/// time as it stands at that moment.
		/// </summary>
		public string			MTD_prevTotalAveHourlyProduction
		{
			get
			{
				return GetProductionString( m_MTD_prevTotalProduction, m_allProviders.MTD_prevTotalAvailableTime );
			}
		}
		
		public string			MTD_totalAveHourlyProduction
		{
			get
			{
				return GetProductionString( m_MTD_totalProduction, m_allProviders.MTD_totalAvailableTime );
			}
		}
		
		public string			YTD_totalAveHourlyProduction
		{
			get
			{
				return GetProductionString( m_YTD_totalProduction, m_allProviders.YTD_totalAvailableTime );
			}
		}
		
		public string			MTD_prevTotalDentistAveHourlyProduction 
		{
			get
			{
				return GetProductionString( m_MTD_prevTotalDentistProduction, m_allProviders.MTD_prevTotalDentistAvailableTime );
			}
		}
		
		public string			MTD_totalDentistAveHourlyProduction
		{
			get
			{
				return GetProductionString( m_MTD_totalDentistProduction, m_allProviders.MTD_totalDentistAvailableTime );
			}
		}
		
		public string			YTD_totalDentistAveHourlyProduction 
		{
			get
			{
				return GetProductionString( m_YTD_totalDentistProduction, m_allProviders.YTD_totalDentistAvailableTime );
			}
		}
		
		public string			MTD_prevTotalHygienistAveHourlyProduction 
		{
			get
			{
				return GetProductionString( m_MTD_prevTotalHygienistProduction, m_allProviders.MTD_prevTotalHygienistAvailableTime );
			}
		}
		
		public string			MTD_totalHygienistAveHourlyProduction 
		{
			get
			{
				return GetProductionString( m_MTD_totalHygienistProduction, m_allProviders.MTD_totalHygienistAvailableTime );
			}
		}
		
		public string			YTD_totalHygienistAveHourlyProduction 
		{
			get
			{
				return GetProductionString( m_YTD_totalHygienistProduction, m_allProviders.YTD_totalHygienistAvailableTime );
			}
		}
		
		/// <summary>
		/// Daily averages divide the same totals by AllProviders' available days.
		/// </summary>
		public string			MTD_prevTotalAveDailyProduction 
		{
			get
			{
				return GetProductionString( m_MTD_prevTotalProduction, m_allProviders.MTD_prevTotalAvailableDays );
			}
		}
		
		public string			MTD_totalAveDailyProduction 
		{
			get
			{
				return GetProductionString( m_MTD_totalProduction, m_allProviders.MTD_totalAvailableDays );
			}
		}
		
		public string			YTD_totalAveDailyProduction 
		{
			get
			{
				return GetProductionString( m_YTD_totalProduction, m_allProviders.YTD_totalAvailableDays );
			}
		}
		
		public string			MTD_prevTotalDentistAveDailyProduction 
		{
			get
			{
				return GetProductionString( m_MTD_prevTotalDentistProduction, m_allProviders.MTD_prevTotalDentistAvailableDays );
			}
		}
		
		public string			MTD_totalDentistAveDailyProduction 
		{
			get
			{
				return GetProductionString( m_MTD_totalDentistProduction, m_allProviders.MTD_totalDentistAvailableDays );
			}
		}
		
		public string			YTD_totalDentistAveDailyProduction 
		{
			get
			{
				return GetProductionString( m_YTD_totalDentistProduction, m_allProviders.YTD_totalDentistAvailableDays );
			}
		}
		
		public string			MTD_prevTotalHygienistAveDailyProduction 
		{
			get
			{
				return GetProductionString( m_MTD_prevTotalHygienistProduction, m_allProviders.MTD_prevTotalHygienistAvailableDays );
			}
		}
		
		public string			MTD_totalHygienistAveDailyProduction 
		{
			get
			{
				return GetProductionString( m_MTD_totalHygienistProduction, m_allProviders.MTD_totalHygienistAvailableDays );
			}
		}
		
		public string			YTD_totalHygienistAveDailyProduction 
		{
			get
			{
				return GetProductionString( m_YTD_totalHygienistProduction, m_allProviders.YTD_totalHygienistAvailableDays );
			}
		}
		
		/// <summary>
		/// Reuses GetProductionString for available time over scheduled time, so the result is a
		/// ratio formatted as money, with " /0" when nothing is scheduled.
		/// </summary>
		public string			MTD_prevTotalUnfilledHours 
		{
			get
			{
				return GetProductionString( m_allProviders.MTD_prevTotalAvailableTime, m_allProviders.MTD_prevTotalScheduledTime );
			}
		}
		
		public string			MTD_totalUnfilledHours 
		{
			get
			{
				return GetProductionString( m_allProviders.MTD_totalAvailableTime, m_allProviders.MTD_totalScheduledTime );
			}
		}
		
		public string			YTD_totalUnfilledHours
		{
			get
			{
				return GetProductionString( m_allProviders.YTD_totalAvailableTime, m_allProviders.YTD_totalScheduledTime );
			}
		}
		
		public decimal			MTD_prevTotalProduction 
		{
			get{ return m_MTD_prevTotalProduction; }
		}
		
		public decimal			MTD_totalProduction 
		{
			get{ return m_MTD_totalProduction; }
		}
		
		public decimal			YTD_totalProduction 
		{
			get{ return m_YTD_totalProduction; }
		}
		
		public decimal			MTD_prevProductionAdjustments 
		{
			get{ return m_MTD_prevProductionAdjustments; }
		}
		
		public decimal			MTD_productionAdjustments 
		{
			get{ return m_MTD_productionAdjustments; }
		}
		
		public decimal			YTD_productionAdjustments 
		{
			get{ return m_YTD_productionAdjustments; }
		}
		
		public decimal			MTD_prevTotalDentistProduction 
		{
			get{ return m_MTD_prevTotalDentistProduction; }
		}
		
		public decimal			MTD_totalDentistProduction 
		{
			get{ return m_MTD_totalDentistProduction; }
		}
		
		public decimal			YTD_totalDentistProduction 
		{
			get{ return m_YTD_totalDentistProduction; }
		}
		
		public decimal			MTD_prevTotalHygienistProduction 
		{
			get{ return m_MTD_prevTotalHygienistProduction; }
		}
		
		public decimal			MTD_totalHygienistProduction 
		{
			get{ return m_MTD_totalHygienistProduction; }
		}
		
		public decimal			YTD_totalHygienistProduction 
		{
			get{ return m_YTD_totalHygienistProduction; }
		}
		
		/// <summary>
		/// Adjusted production adds charges and production adjustments to the procedure and
		/// initial-balance total for the same period.
		/// </summary>
		public decimal			MTD_prevAdjustedProduction 
		{
			get{ return MTD_prevTotalProduction + MTD_prevProductionAdjustments; }
		}
		
		public decimal			MTD_actualAdjustedProduction 
		{
			get{ return MTD_totalProduction + MTD_productionAdjustments; }
		}
		
		public decimal			YTD_actualAdjustedProduction 
		{
			get{ return YTD_totalProduction + YTD_productionAdjustments; }
		}

		/// <summary>
		/// Diagnosed and accepted totals are independent of the entry-date option, since both
		/// passes always use record Date.
		/// </summary>
		public decimal			MTD_prevTotalAmountOfTxDiagnosed 
		{
			get{ return m_MTD_prevTotalAmountOfTxDiagnosed; }
		}

		public decimal			MTD_totalAmountOfTxDiagnosed 
		{
			get{ return m_MTD_totalAmountOfTxDiagnosed; }
		}

		public decimal			YTD_totalAmountOfTxDiagnosed 
		{
			get{ return m_YTD_totalAmountOfTxDiagnosed; }
		}

		public decimal			MTD_prevTotalAmountOfTxAccepted 
		{
			get{ return m_MTD_prevTotalAmountOfTxAccepted; }
		}

		public decimal			MTD_totalAmountOfTxAccepted 
		{
			get{ return m_MTD_totalAmountOfTxAccepted; }
		}

		public decimal			YTD_totalAmountOfTxAccepted 
		{
			get{ return m_YTD_totalAmountOfTxAccepted; }
		}
		
		public int			MTD_prevTotalAmountOfTxAccepted_percent 
		{
			get{ return m_MTD_prevTotalAmountOfTxAccepted_percent; }
		}
		
		public int			MTD_totalAmountOfTxAccepted_percent 
		{
			get{ return m_MTD_totalAmountOfTxAccepted_percent; }
		}
		
		public int			YTD_totalAmountOfTxAccepted_percent 
		{
			get{ return m_YTD_totalAmountOfTxAccepted_percent; }
		}
	}
}
