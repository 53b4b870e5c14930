/*
 * Maps one row of dbo.SuggestionVotes, a dated up or down vote on one Suggestion, for LINQ to SQL
 * change tracking. The link is stored twice, as the SuggestionID key and as the _Suggestion
 * reference, and the setters keep the two consistent. SuggestionID can be changed only while no
 * Suggestion has been loaded or assigned. Assigning Suggestion moves the vote between suggestions'
 * SuggestionVotes collections and copies the key.
 */
using System;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace Chime.Entities
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.SuggestionVotes")]
	public partial class SuggestionVote : INotifyPropertyChanging, INotifyPropertyChanged
	{
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _ID;
		
		private int _SuggestionID;
		
		private System.DateTime _VoteDate;
		
		private bool _IsUpVote;
		
		private EntityRef<Suggestion> _Suggestion;
		#region Extensibility Method Definitions
		partial void OnCreated();
		partial void OnIDChanging(int value);
		partial void OnIDChanged();
		partial void OnSuggestionIDChanging(int value);
		partial void OnSuggestionIDChanged();
		partial void OnVoteDateChanging(System.DateTime value);
		partial void OnVoteDateChanged();
		partial void OnIsUpVoteChanging(bool value);
		partial void OnIsUpVoteChanged();
		partial void OnSuggestionChanging(Suggestion value);
		partial void OnSuggestionChanged();
		#endregion
		
		public SuggestionVote()
		{
			// Starts as an empty reference whose HasLoadedOrAssignedValue is false, so
			// SuggestionID can be set freely until a Suggestion is assigned or loaded.
			this._Suggestion = default(EntityRef<Suggestion>);
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int ID
		{
			get
			{
				return this._ID;
			}
			set
			{
				if ((this._ID != value))
				{
					this.OnIDChanging(value);
					this.SendPropertyChanging();
					this._ID = value;
					this.SendPropertyChanged("ID");
					this.OnIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SuggestionID", DbType="Int NOT NULL")]
		public int SuggestionID
		{
			get
			{
				return this._SuggestionID;
			}
			set
			{
				if ((this._SuggestionID != value))
				{
					// Once the reference holds a value, the Suggestion setter owns the key, and
					// changing the ID alone would contradict it. This throws, so callers must
					// assign Suggestion instead.
					if (this._Suggestion.HasLoadedOrAssignedValue)
					{
						throw new global::System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnSuggestionIDChanging(value);
					this.SendPropertyChanging();
					this._SuggestionID = value;
					this.SendPropertyChanged("SuggestionID");
					this.OnSuggestionIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_VoteDate", DbType="DateTime NOT NULL")]
		public System.DateTime VoteDate
		{
			get
			{
				return this._VoteDate;
			}
			set
			{
				if ((this._VoteDate != value))
				{
					this.OnVoteDateChanging(value);
					this.SendPropertyChanging();
					this._VoteDate = value;
					this.SendPropertyChanged("VoteDate");
					this.OnVoteDateChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsUpVote", DbType="Bit NOT NULL")]
		public bool IsUpVote
		{
			get
			{
				return this._IsUpVote;
			}
			set
			{
				if ((this._IsUpVote != value))
				{
					this.OnIsUpVoteChanging(value);
					this.SendPropertyChanging();
					this._IsUpVote = value;
					this.SendPropertyChanged("IsUpVote");
					this.OnIsUpVoteChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Suggestion_SuggestionVote", Storage="_Suggestion", ThisKey="SuggestionID", OtherKey="SuggestionID", IsForeignKey=true)]
		public Suggestion Suggestion
		{
			get
			{
				return this._Suggestion.Entity;
			}
			set
			{
				Suggestion previousValue = this._Suggestion.Entity;
				// Proceeds when the object differs, or on the first assignment even of null.
				// Assigning null to a fresh vote therefore still marks the reference as assigned
				// and sets SuggestionID to 0.
				if (((previousValue != value) 
							|| (this._Suggestion.HasLoadedOrAssignedValue == false)))
				{
					this.OnSuggestionChanging(value);
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is cleared before the vote leaves the old collection. Any
						// callback that then sets Suggestion to null finds nothing to change and
						// returns instead of recursing.
						this._Suggestion.Entity = null;
						previousValue.SuggestionVotes.Remove(this);
					}
					this._Suggestion.Entity = value;
					if ((value != null))
					{
						// _Suggestion already points at value, so a callback that assigns this
						// vote to value is skipped the same way. For example, moving a vote from
						// suggestion 3 to suggestion 5 removes it from 3's SuggestionVotes, adds
						// it to 5's, and sets _SuggestionID to 5.
						value.SuggestionVotes.Add(this);
						// Writes the field directly, bypassing the SuggestionID setter and its
						// exception, so only the Suggestion change is announced.
						this._SuggestionID = value.SuggestionID;
					}
					else
					{
						this._SuggestionID = default(int);
					}
					this.SendPropertyChanged("Suggestion");
					this.OnSuggestionChanged();
				}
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
	}
}
