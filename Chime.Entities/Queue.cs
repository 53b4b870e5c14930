/*
 * Maps the dbo.Queues table: a database-generated key, a nullable foreign key and an EntityRef to
 * the QueueTextResource that key names. The QueueTextResource setter keeps these in step. It
 * unlinks the queue from the old resource's Queues, links it into the new one and copies the new
 * resource's key straight into the key field. Once the reference has been loaded or assigned, the
 * key setter throws, so the key can no longer drift from the reference. Setting the reference to
 * null clears the key to null.
 */
using System;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace Chime.Entities
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Queues")]
	public partial class Queue : INotifyPropertyChanging, INotifyPropertyChanged
	{
		/// <summary>
		/// Shared by every changing notification, as in Language.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _QueuesID;
		
		/// <summary>
		/// Nullable: a queue may have no text resource.
		/// </summary>
		private System.Nullable<int> _QueueTextResourcesID;
		
		private EntityRef<QueueTextResource> _QueueTextResource;
		
		#region Extensibility Method Definitions
		partial void OnCreated();
		partial void OnQueuesIDChanging(int value);
		partial void OnQueuesIDChanged();
		partial void OnQueueTextResourcesIDChanging(System.Nullable<int> value);
		partial void OnQueueTextResourcesIDChanged();
		partial void OnQueueTextResourceChanging(QueueTextResource value);
		partial void OnQueueTextResourceChanged();
		#endregion
		
		public Queue()
		{
			// An empty EntityRef reports no loaded or assigned value, so the key stays settable
			// until the reference is first set.
			this._QueueTextResource = default(EntityRef<QueueTextResource>);
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_QueuesID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int QueuesID
		{
			get
			{
				return this._QueuesID;
			}
			set
			{
				if ((this._QueuesID != value))
				{
					this.OnQueuesIDChanging(value);
					this.SendPropertyChanging();
					this._QueuesID = value;
					this.SendPropertyChanged("QueuesID");
					this.OnQueuesIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_QueueTextResourcesID", DbType="Int")]
		public System.Nullable<int> QueueTextResourcesID
		{
			get
			{
				return this._QueueTextResourcesID;
			}
			set
			{
				if ((this._QueueTextResourcesID != value))
				{
					// Assigning the reference, even to null, counts as a value, so from then on
					// only the reference setter may change the key.
					if (this._QueueTextResource.HasLoadedOrAssignedValue)
					{
						throw new global::System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnQueueTextResourcesIDChanging(value);
					this.SendPropertyChanging();
					this._QueueTextResourcesID = value;
					this.SendPropertyChanged("QueueTextResourcesID");
					this.OnQueueTextResourcesIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="QueueTextResource_Queue", Storage="_QueueTextResource", ThisKey="QueueTextResourcesID", OtherKey="QueueTextResourcesID", IsForeignKey=true)]
		public QueueTextResource QueueTextResource
		{
			get
			{
				return this._QueueTextResource.Entity;
			}
			set
			{
				QueueTextResource previousValue = this._QueueTextResource.Entity;
				// The second test lets a first assignment of null through when Entity is already
				// null, so it still marks the reference as assigned and raises the events.
				if (((previousValue != value) 
							|| (this._QueueTextResource.HasLoadedOrAssignedValue == false)))
				{
					this.OnQueueTextResourceChanging(value);
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// Entity is cleared before Remove, so a nested call back into this setter
						// with null, as a detach callback on the other side would make, finds
						// nothing to change.
						this._QueueTextResource.Entity = null;
						previousValue.Queues.Remove(this);
					}
					this._QueueTextResource.Entity = value;
					if ((value != null))
					{
						// Entity already holds value here, so a callback from Add that sets this
						// reference again returns at once.
						value.Queues.Add(this);
						// Written to the field, not through the key setter, which would throw now
						// that the reference is assigned. Moving a queue from resource 1 to
						// resource 2 leaves its key at 2.
						this._QueueTextResourcesID = value.QueueTextResourcesID;
					}
					else
					{
						this._QueueTextResourcesID = default(System.Nullable<int>);
					}
					this.SendPropertyChanged("QueueTextResource");
					this.OnQueueTextResourceChanged();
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
