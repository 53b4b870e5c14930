/*
 * Maps the dbo.Suggestions table for LINQ to SQL: a database-generated key and the set of
 * SuggestionVote rows whose SuggestionID matches it. It follows the same pattern as Language. Key
 * changes are announced through PropertyChanging and PropertyChanged with partial hooks around
 * them. The attach and detach callbacks on SuggestionVotes point each joining vote's Suggestion at
 * this instance and clear it on a vote that leaves.
 */
using System;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace Chime.Entities
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Suggestions")]
	public partial class Suggestion : INotifyPropertyChanging, INotifyPropertyChanged
	{
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _SuggestionID;
		
		private EntitySet<SuggestionVote> _SuggestionVotes;
		
		#region Extensibility Method Definitions
		partial void OnCreated();
		partial void OnSuggestionIDChanging(int value);
		partial void OnSuggestionIDChanged();
		#endregion
		
		public Suggestion()
		{
			// Built here, so the set is never null and its callbacks are in place before OnCreated
			// or any Add runs.
			this._SuggestionVotes = new EntitySet<SuggestionVote>(new Action<SuggestionVote>(this.attach_SuggestionVotes), new Action<SuggestionVote>(this.detach_SuggestionVotes));
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SuggestionID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int SuggestionID
		{
			get
			{
				return this._SuggestionID;
			}
			set
			{
				// Equal values return early, so re-setting the key raises no events and marks
				// nothing changed.
				if ((this._SuggestionID != value))
				{
					this.OnSuggestionIDChanging(value);
					this.SendPropertyChanging();
					this._SuggestionID = value;
					this.SendPropertyChanged("SuggestionID");
					this.OnSuggestionIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Suggestion_SuggestionVote", Storage="_SuggestionVotes", ThisKey="SuggestionID", OtherKey="SuggestionID")]
		public EntitySet<SuggestionVote> SuggestionVotes
		{
			get
			{
				return this._SuggestionVotes;
			}
			set
			{
				// Assign swaps the contents of the existing set, running detach and attach for
				// each vote that leaves or joins.
				this._SuggestionVotes.Assign(value);
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		
		private void attach_SuggestionVotes(SuggestionVote entity)
		{
			// Raised before the vote's reference changes, so a tracking context sees this
			// suggestion as about to change.
			this.SendPropertyChanging();
			entity.Suggestion = this;
		}
		
		private void detach_SuggestionVotes(SuggestionVote entity)
		{
			this.SendPropertyChanging();
			entity.Suggestion = null;
		}
	}
}
