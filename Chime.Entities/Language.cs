/*
 * Maps the dbo.Languages table for LINQ to SQL: a database-generated int key and the set of
 * TextResource rows whose LanguageID matches it. The key setter calls the partial hooks around
 * PropertyChanging and PropertyChanged, the pair a DataContext watches to notice edits. The
 * TextResources set is built with attach and detach callbacks. Adding a resource to the set or
 * removing one therefore also sets or clears that resource's Language reference, so both sides
 * stay in step.
 */
using System;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace Chime.Entities
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Languages")]
	public partial class Language : INotifyPropertyChanging, INotifyPropertyChanged
	{
		/// <summary>
		/// Shared by every changing notification; its empty property name tells listeners only that
		/// something will change, not what.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _LanguagesID;
		
		private EntitySet<TextResource> _TextResources;
		
		#region Extensibility Method Definitions
		partial void OnCreated();
		partial void OnLanguagesIDChanging(int value);
		partial void OnLanguagesIDChanged();
		#endregion
		
		public Language()
		{
			// Built in the constructor, so the set is never null and its callbacks are in place
			// before OnCreated or any Add runs.
			this._TextResources = new EntitySet<TextResource>(new Action<TextResource>(this.attach_TextResources), new Action<TextResource>(this.detach_TextResources));
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LanguagesID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int LanguagesID
		{
			get
			{
				return this._LanguagesID;
			}
			set
			{
				if ((this._LanguagesID != value))
				{
					this.OnLanguagesIDChanging(value);
					this.SendPropertyChanging();
					this._LanguagesID = value;
					this.SendPropertyChanged("LanguagesID");
					this.OnLanguagesIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Language_TextResource", Storage="_TextResources", ThisKey="LanguagesID", OtherKey="LanguageID")]
		public EntitySet<TextResource> TextResources
		{
			get
			{
				return this._TextResources;
			}
			set
			{
				// Assign keeps this set instance and swaps its contents, so the attach and detach
				// callbacks run for the items that come and go.
				this._TextResources.Assign(value);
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
		
		private void attach_TextResources(TextResource entity)
		{
			// Raised before the link changes, so a tracking context records this entity before its
			// state moves.
			this.SendPropertyChanging();
			entity.Language = this;
		}
		
		private void detach_TextResources(TextResource entity)
		{
			this.SendPropertyChanging();
			entity.Language = null;
		}
	}
}
