/*
 * Stores ServiceItem rows in a SQLite file over one async connection, with the table created on
 * construction before any query.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Linq;

using SQLite;

using AutoGuide.Models;

namespace AutoGuide.Classes
{
	public class TodoItemDatabase
	{
		readonly SQLiteAsyncConnection database;

		public TodoItemDatabase(string dbPath)
		{
			database = new SQLiteAsyncConnection(dbPath);
			database.CreateTableAsync<ServiceItem>().Wait();
		}

		public Task<List<ServiceItem>> GetItemsAsync()
		{
			return database.Table<ServiceItem>().ToListAsync();
		}

		public Task<ServiceItem> GetItemAsync(int id)
		{
			// Yields the default value when no row has the given ID.
			return database.Table<ServiceItem>().Where(i => i.ID == id).FirstOrDefaultAsync();
		}

		public Task<int> SaveItemAsync(ServiceItem item)
		{
			// ID 0 means not yet stored, so the item is inserted; any other ID updates that row.
			if (item.ID != 0)
			{
				return database.UpdateAsync(item);
			}
			else
			{
				return database.InsertAsync(item);
			}
		}

		public Task<int> DeleteItemAsync(ServiceItem item)
		{
			return database.DeleteAsync(item);
		}
	}
}
