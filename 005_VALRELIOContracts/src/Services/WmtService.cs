/*
 * Wraps one Entity Framework context over a SQL Server Compact database and serves patients, test
 * results, responses, questions, diagnoses, languages, dummy names, screen logs and fingerprints
 * through IWmtService. Most add methods save at once, but AddDummyName and RemoveDummyName only
 * change the context, so a later SaveChanges call writes them. A current and a previous patient
 * are kept in two fields that SetCurrentPatient shifts, and the previous-patient methods read
 * back. Deleting a patient only sets IsDeleted, and the patient reads check that flag. Failures
 * are logged, and then some methods return null or an empty list while others rethrow.
 */
using VALRELIO.Contracts.Helpers;
using VALRELIO.Contracts.Model;
using VALRELIO.Contracts.Model.ScreenLogs;
using VALRELIO.Contracts.Properties;
using VALRELIO.Contracts.Resources;
using log4net;
using log4net.Repository.Hierarchy;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Data.Entity;
using System.Data.Entity.Infrastructure;
using System.Data.SqlServerCe;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace VALRELIO.Contracts.Services
{
	/// <summary>
	/// One ValrelioContext lives as long as this service, so every entity it returns stays tracked
	/// by that context, and later SaveChanges calls write any edits made to those objects. The
	/// current and previous patient selection is also kept here.
	/// </summary>
	public class WmtService : IWmtService
	{
		/// <summary>
		/// Created in the constructor and never replaced, so it tracks every entity added or loaded
		/// through this instance.
		/// </summary>
		private readonly ValrelioContext context;
		/// <summary>
		/// One logger for the class, named after the declaring type.
		/// </summary>
		private static readonly ILog Log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);


		/// <summary>
		/// Set only by SetCurrentPatient and the two previous-patient methods; a null argument to
		/// SetCurrentPatient never clears it.
		/// </summary>
		private Patient _selectedPatient;
		private Patient _previouslySelectedPatient;

		public bool FastMode { get; set; }

		private bool _isCreateNewPatient = true;

		public WmtService()
		{
			context = new ValrelioContext();

			FastMode = false;
		}

		#region IWmtService Members

		/// <summary>
		/// Saves immediately, so the response is written before this returns.
		/// </summary>
		void IWmtService.AddResponse(WmtResponse resp)
		{
			Log.Debug("START resp: " + resp);
			context.WmtResponses.Add(resp);
			context.SaveChanges();
			Log.Debug("END");
		}

		/// <summary>
		/// Returns the entity that DbSet.Add gives back on success, or null when the add or the
		/// save throws, after logging.
		/// </summary>
		WmtResult IWmtService.AddResult(WmtResult result)
		{
			Log.Debug("START result:" + result);
			try
			{
				var wmtRslt = context.WmtResults.Add(result);
				context.SaveChanges();
				Log.Debug("END wmtRslt:" + wmtRslt);
				return wmtRslt;
			}
			catch (Exception e)
			{
				Log.Error("Error adding result: " + result, e);
			}
			return null;
		}

		/// <summary>
		/// Any exception is logged, and the caller gets back the same result object it passed in.
		/// </summary>
		WmtResult IWmtService.LoadSubtestScores(WmtResult result)
		{
			try
			{
				Log.Debug("START result:" + result);
				var rslt = ValrelioContextExtension.CompleteWmtResult(context, result);
				Log.Debug("END rslt:" + rslt);
				return rslt;
			}
			catch (Exception e)
			{
				Log.Error("Error", e);
				return result;   //Return the unaltered result set
			}
		}


		/// <summary>
		/// Soft-deleted patients are filtered out. Diagnosis and SubDiagnosis are loaded eagerly
		/// only on request. An exception is swallowed, so the caller can get a partial or empty
		/// collection.
		/// </summary>
		ObservableCollection<Patient> IWmtService.GetAllPatients(bool includeDiagnoses)
		{
			Log.Debug("START");
			var allPats = new ObservableCollection<Patient>();
			try
			{
				var patients = context.Patients.Where(p => !p.IsDeleted);
				if (includeDiagnoses)
				{
					patients = patients.Include(p => p.Diagnosis).Include(p => p.SubDiagnosis);
				}
				foreach (var pat in patients)
				{
					allPats.Add(pat);
				}
			}
			catch (Exception)
			{
			}
			Log.Debug("END");
			return allPats;
		}


		Patient IWmtService.GetCurrentPatient()
		{
			Log.Debug("START");
			Log.Debug("END _selectedPatient:" + _selectedPatient);
			return _selectedPatient;
		}

		/// <summary>
		/// Swaps back to the previous patient only when it exists and is not marked deleted.
		/// Example: select A, then B, and this returns A, makes A current and clears the previous
		/// slot, so a second call returns null.
		/// </summary>
		Patient IWmtService.GetPreviouslySelectedPatient()
		{
			Log.Debug("START");
			if (_previouslySelectedPatient != null && !_previouslySelectedPatient.IsDeleted)
			{
				_selectedPatient = _previouslySelectedPatient;
				_previouslySelectedPatient = null;
				Log.Debug("END _selectedPatient:" + _selectedPatient);
				return _selectedPatient;
			}
			else
			{
				Log.Debug("END");
				return null;
			}
		}

		/// <summary>
		/// Unlike GetPreviouslySelectedPatient, this does not check for null or IsDeleted, so the
		/// current patient can become null.
		/// </summary>
		Patient IWmtService.RevertToPreviouslySelectedPatient()
		{
			Log.Debug("START");
			_selectedPatient = _previouslySelectedPatient;
			_previouslySelectedPatient = null;
			Log.Debug("END _selectedPatient:" + _selectedPatient);
			return _selectedPatient;
		}

		Patient IWmtService.AddPatient(Patient patient)
		{
			Log.Debug("START patient:" + patient);
			// The patient becomes the current selection before the insert is saved, and the catch
			// below does not undo that.
			Patient pat = context.Patients.Add(patient);
			SetCurrentPatient(pat);

			try
			{
				context.SaveChanges();
			}
			catch (DbUpdateException ex)    //handle UNIQUE key errors
			{
				Log.Error("AddPatient dbupdate exception", ex);
				// Detaching stops the failed insert from staying in the context, where every later
				// SaveChanges would try it again. The exception is then rethrown.
				context.Entry(pat).State = EntityState.Detached;
				pat = null;
				throw;
			}

			Log.Debug("END pat:" + pat);
			return pat;
		}

		ObservableCollection<WmtQ> IWmtService.GetQsSortedByQNum()
		{
			Log.Debug("START");
			// Ascending QNum order; ToObservableCollection is a helper extension that runs the
			// query.
			var qs = context.WmtQs.OrderBy(q => q.QNum).ToObservableCollection();
			Log.Debug("END");
			return qs;
		}

		List<WmtQ> IWmtService.GetQsSortedList()
		{
			Log.Debug("START");
			var qs = context.WmtQs.OrderBy(q => q.QNum).ToList();
			Log.Debug("END");
			return qs;
		}

		/// <summary>
		/// Shifts the old current patient into the previous slot only when one exists. A null
		/// argument still does that shift but keeps the current patient, as DeletePatient relies
		/// on.
		/// </summary>
		public void SetCurrentPatient(Patient patient)
		{
			Log.Debug("START patient:" + patient);
			if (_selectedPatient != null)     //Don't save null values for previous patient
			{
				_previouslySelectedPatient = _selectedPatient;
			}
			if (patient != null)     //Don't save null values for current selected patient
			{
				_selectedPatient = patient;
			}
			Log.Debug("END");
		}

		ObservableCollection<WmtQItem> IWmtService.GetQItemsSortedByMC(WmtQ question)
		{
			throw new NotImplementedException();
		}

		WmtResponse IWmtService.GetResponseByQ(WmtResult result, WmtQ q)
		{
			Log.Debug("START result:" + result);
			// Matches on the result's Id and the question's QNum. First throws when no response
			// matches.
			var wmtResp = context.WmtResponses.Where(r => r.WmtResult.Id == result.Id).Where(r => r.WmtQ.QNum == q.QNum).First();
			Log.Debug("END resp:" + wmtResp);
			return wmtResp;
		}

		ObservableCollection<Diagnosis> IWmtService.GetAllDiagnosesSortedById()
		{
			Log.Debug("START");
			Log.Debug("END");
			return context.Diagnoses.OrderBy(d => d.Id).Include(d => d.SubDiagnoses).ToObservableCollection();
		}

		Diagnosis IWmtService.GetDiagnosisByName(string diagnosis)
		{
			// Name matching ignores case. Returns null when no diagnosis matches, with its
			// SubDiagnoses loaded when one does.
			return context.Diagnoses.Where(d => d.Name.Equals(diagnosis, StringComparison.InvariantCultureIgnoreCase)).Include(d => d.SubDiagnoses).FirstOrDefault();
		}
		/// <summary>
		/// Setting the state to Modified attaches a detached entity and marks every scalar property
		/// changed, so the save writes the whole row. Errors are logged and rethrown.
		/// </summary>
		T IWmtService.UpdateEntity<T>(T entity)
		{
			Log.Debug("START entity:" + entity);
			try
			{
				context.Entry(entity).State = System.Data.Entity.EntityState.Modified;
				context.SaveChanges();
			}
			catch (Exception ex)
			{
				Log.Error("Error in UpdateEntity", ex);
				throw;
			}
			Log.Debug("END entity:" + entity);
			return entity;
		}
		/// <summary>
		/// Looks the patient up by Id only, including soft-deleted ones. Returns null when the Id
		/// is absent.
		/// </summary>
		public Patient GetPatientFromDB(Patient patient)
		{
			Log.Debug("START patient:" + patient);
			try
			{
				var pat = (from p in context.Patients
						   where p.Id == patient.Id
						   select p).FirstOrDefault();
				Log.Debug("END pat:" + pat);
				return pat;
			}
			catch (Exception e)
			{
				Log.Error("Error getting pat from db", e);
				throw;
			}
		}

		/// <summary>
		/// A soft delete: the row stays and only IsDeleted is saved as true. Both a missing patient
		/// and an exception show the same message box and return null.
		/// </summary>
		public Patient DeletePatient(Patient pat)
		{
			Log.Debug("START pat:" + pat);

			Patient patToDelete = null;
			try
			{
				if ((patToDelete = (from p in context.Patients
									where p.Id == pat.Id
									select p).FirstOrDefault()) != null)
				{
					patToDelete.IsDeleted = true;
					context.SaveChanges();
					// Called with null, this moves the deleted patient into the previous slot,
					// where GetPreviouslySelectedPatient's IsDeleted check refuses it.
					SetCurrentPatient(null);
					Log.Debug("END patToDelete:" + patToDelete);
					return patToDelete;
				}
			}
			catch (Exception e)
			{
				Log.Error("Error deleting pat", e);
				MessageBox.Show("Error deleting patient, please try again.");
				return null;
			}
			MessageBox.Show("Error deleting patient, please try again.");
			return null;
		}

		/// <summary>
		/// For example, a database at C:\data\Valrelio.sdf backed up to D:\bk becomes
		/// D:\bk\Valrelio-&lt;time&gt;.sdf. An existing file of that name is passed to
		/// Utilities.RenameFileToAppended before the copy. Returns false on an empty path or any
		/// exception.
		/// </summary>
		public bool BackupDB(string backupFolder)
		{
			try
			{
				Log.Debug("START");

				// Get the current path where the database resides
				var dbPath = this.PathFromConnectionString();

				if (string.IsNullOrEmpty(dbPath))
				{
					Log.Error("db path from conn string is empty");
					return false;
				}
				// Append a date to the database name
				var newFileName = Path.Combine(backupFolder, Path.GetFileNameWithoutExtension(dbPath) + "-" + DateTimeHelper.CurrentTimeForFileName + Path.GetExtension(dbPath));
				if (File.Exists(newFileName))
				{
					Utilities.RenameFileToAppended(newFileName);
				}
				// Overwrite is allowed, so a name clash left after the rename does not fail the
				// copy.
				File.Copy(dbPath, newFileName, true);
				Log.Debug("END");
				return true;
			}
			catch (Exception e)
			{
				Log.Error("Error", e);
				return false;
			}
		}

		/// <summary>
		/// Reads the database file path from the DataSource part of the connection string.
		/// </summary>
		private string PathFromConnectionString()
		{
			Log.Debug("START");
			SqlCeConnectionStringBuilder builder = new SqlCeConnectionStringBuilder(GetFullConnectionString());
			Log.Debug("END");
			return builder.DataSource;
		}

		public string GetFullConnectionString()
		{
			Log.Debug("START");

			// The connection string is set on the replication object and then read back from it.
			// The using block disposes that object on return.
			using (SqlCeReplication repl = new SqlCeReplication())
			{
				// add the path to the Subscriber database to your datasource
				repl.SubscriberConnectionString = context.Database.Connection.ConnectionString;

				// return the new replication connection string
				Log.Debug("END");
				return repl.SubscriberConnectionString;
			}
		}
		/// <summary>
		/// Unlike most methods here, save errors are rethrown. The -1 start value is never
		/// returned, because a failed save throws.
		/// </summary>
		public int SaveChanges()
		{
			Log.Debug("START");
			var ret = -1;
			try
			{
				ret = context.SaveChanges();
			}
			catch (Exception e)
			{
				Log.Error("Error saving changes in WmtService", e);
				throw;
			}
			Log.Debug("END ret:" + ret);
			return ret;
		}

		/// <summary>
		/// Returns null when the language table fails VerifyNoErrorsWithLanguages or no row has
		/// IsDefault set.
		/// </summary>
		public Language GetDefaultLanguage()
		{
			Log.Debug("START");
			if (VerifyNoErrorsWithLanguages())
			{
				try
				{
					foreach (var lang in context.Languages)
					{
						if (lang.IsDefault)
						{
							Log.Debug("END language:" + lang);
							return lang;
						}
					}
				}
				catch (Exception e)
				{
					Log.Error("Error getting default language", e);
					throw;
				}

			}
			Log.Debug("END");
			return null;
		}
		/// <summary>
		/// A table that fails verification gives an empty collection, not an exception.
		/// </summary>
		public ObservableCollection<Language> GetAllLanguages()
		{
			Log.Debug("START");
			var languages = new ObservableCollection<Language>();
			if (VerifyNoErrorsWithLanguages())
			{
				try
				{
					foreach (var lang in context.Languages)
					{
						languages.Add(lang);
					}
				}
				catch (Exception e)
				{
					Log.Error("Error getting all languages", e);
					throw;
				}
			}
			Log.Debug("END");
			return languages;
		}
		/// <summary>
		/// Runs both flag changes inside one transaction and commits only when
		/// VerifyNoErrorsWithLanguages passes afterwards. Otherwise it rolls back. Save errors are
		/// only logged, so the verification decides the outcome.
		/// </summary>
		public Language SetDefaultLanguage(Language defaultLanguage)
		{
			Log.Debug("START defaultLanguage:" + defaultLanguage);
			//Change DB's default language to specified default language
			var currDefault = GetDefaultLanguage();
			context.Database.BeginTransaction();
			if (currDefault != null)
			{
				context.Languages.Where(l => l.Id == currDefault.Id).Single().IsDefault = false;
				currDefault.IsDefault = false;
			}

			try
			{
				context.SaveChanges();
			}
			catch (Exception e)
			{
				Log.Error("Error Removing IsDefault from previous default language", e);
			}

			// Single throws, before any try, when no language has the given Id.
			context.Languages.Where(l => l.Id == defaultLanguage.Id).Single().IsDefault = true;
			try
			{
				context.SaveChanges();
			}
			catch (Exception e)
			{
				Log.Error("Error Setting IsDefault to new default language", e);
			}


			if (VerifyNoErrorsWithLanguages())
			{
				//Commit the transaction
				context.Database.CurrentTransaction.Commit();
			}
			else
			{
				context.Database.CurrentTransaction.Rollback();
			}

			Log.Debug("END defaultLanguage:" + defaultLanguage);
			return defaultLanguage;
		}

		/// <summary>
		/// Passes only with exactly 18 rows and exactly one IsDefault. With zero rows it logs an
		/// error and falls through, and the default count of 0 makes it return false. With 17 rows
		/// it returns false without logging an error.
		/// </summary>
		private bool VerifyNoErrorsWithLanguages()
		{
			Log.Debug("START");
			var languages = context.Languages.ToList();
			if (languages.Count == 0)
			{
				string msg = "Retrieved 0 languages from the DB";
				Log.Error(msg);
			}
			else if (languages.Count != 18)
			{
				Log.Debug("END");
				return false;
			}
			if (languages.Where(l => l.IsDefault).ToList().Count != 1)
			{
				Log.Debug("END");
				return false;
			}
			Log.Debug("END");
			return true;
		}

		public ObservableCollection<DummyName> GetDummyNames(Language language)
		{
			Log.Debug("START language:" + language);
			try
			{
				if (language != null)
				{
					Log.Debug("END");
					// A null language gives null rather than an empty collection.
					return (context.DummyNames.Where(d => d.Language.Id == language.Id).ToObservableCollection());

				}
				Log.Debug("END");
				return null;
			}
			catch (Exception e)
			{
				Log.Error("Error getting dummy names", e);
				throw;
			}

		}

		public DummyName FindDummyName(DummyName dummyName)
		{
			Log.Debug("START dummyName:" + dummyName);
			try
			{
				Log.Debug("END");
				// Find looks at entities the context already tracks before it queries the
				// database, and returns null when neither has the Id.
				return context.DummyNames.Find(dummyName.Id);
			}
			catch (Exception e)
			{
				Log.Error("Exception thrown if dummyName not found.  This is likely because the dummyName only exists in the ViewModel and has not been added to the context / database", e);
				return null;
			}
		}

		/// <summary>
		/// The image is written first, so a failure while drawing it returns null and the name
		/// never reaches the context. The add is not saved here.
		/// </summary>
		public DummyName AddDummyName(DummyName dummyName)
		{
			try
			{
				Log.Debug("START dummyName:" + dummyName);
				CreateImage(dummyName); //Create the image
				context.DummyNames.Add(dummyName);
				Log.Debug("END");
				return context.Entry(dummyName).Entity;
			}
			catch (Exception e)
			{
				Log.Error("Error", e);
				return null;
			}

		}

		private static void CreateImage(DummyName dummyName)
		{
			Log.Debug("START dummyName:" + dummyName);
			Uri baseImageUri = new Uri("pack://application:,,,/VALRELIO.Contracts;component/Images/DummyNamesTransparentBase.png", UriKind.Absolute);
			// The flag is set on the object before drawing, so it holds even if the add later
			// fails.
			dummyName.IsUserCreated = true;
			double emSize = 192;
			// 192 times the multiplier gives a font size of about 256.
			double fontSize = 1.3333333730697632 * emSize;
			var text = new FormattedText(
				dummyName.Name,
				System.Globalization.CultureInfo.InvariantCulture,
				System.Windows.FlowDirection.LeftToRight,
				new Typeface(new FontFamily("Arial Bold"), FontStyles.Normal, FontWeights.Bold, System.Windows.FontStretches.Normal),
				fontSize,
				Brushes.Black);
			try
			{
				// The output path is built from the common images folder, the language name, a
				// DummyNames folder, and the name plus .png. That means dummyName.Language must be
				// set.
				Helpers.CreateImage.WriteTextToImage(baseImageUri, Path.Combine(StringConstants.WmtCommonImagesPath, dummyName.Language.Name, "DummyNames", dummyName.Name + ".png"), text, HorizontalAlignment.Center, VerticalAlignment.Center);
			}
			catch (Exception e)
			{
				Log.Error("Error creating dummy name image", e);
				throw;
			}
		}

		public DummyName RemoveDummyName(DummyName dummyName)
		{
			Log.Debug("START dummyName:" + dummyName);
			// Only marks the entity for removal; the delete runs at the next SaveChanges.
			context.DummyNames.Remove(dummyName);
			RemoveImage();
			Log.Debug("END");
			return context.Entry(dummyName).Entity;
		}
		private void RemoveImage()
		{

		}

		public List<WmtResult> GetWmtResultsByPatient(Patient patient)
		{
			Log.Debug("START patient:" + patient);
			Log.Debug("END");
			//Validate patient exists in db
			IQueryable<Patient> pats = context.Patients.Where(p => p.Id == patient.Id && p.IsDeleted);
			if (pats != null && pats.Count() > 0)
			{
				Log.Warn("Trying to get WmtResults from a deleted patient.  Returning empty list");
				return new List<WmtResult>();
			}
			try
			{
				// Loads every result with its patient into memory and then filters. Only results
				// for this patient where IsIRCompleted or IsOral is true are kept.
				return context.WmtResults.Include(r => r.Patient).ToList().Where(r => r.Patient.Id == patient.Id && (r.IsIRCompleted || r.IsOral)).ToList();
			}
			catch (Exception e)
			{
				Log.Error("Error", e);
				return new List<WmtResult>();
			}

		}

		public List<WmtResult> GetWmtResultsByPatient(Patient patient, bool sortByTestDate)
		{
			var results = GetWmtResultsByPatient(patient);
			// Ascending TestDate when sorting is requested; otherwise the order comes from the
			// query above.
			return sortByTestDate ? results.OrderBy(r => r.TestDate).ToList() : results;
		}

		public IEnumerable<WmtResult> GetAllWmtResults()
		{
			return context.WmtResults.Include(r => r.Patient).ToList();
		}

		public ScreenLog AddScreenLog(ScreenLog log)
		{
			try
			{
				var wmtLog = context.ScreenLogs.Add(log);
				context.SaveChanges();
				return wmtLog;
			}
			catch (Exception e)
			{
				Log.Error("Error", e);
				return null;
			}
		}

		/// <summary>
		/// Splits the logs by subtype so each can be filtered on its own. The whole list is then
		/// sorted again by ScreenDateTimeComparer. Returns null on any exception.
		/// </summary>
		public List<ScreenLog> GetSortedScreenLogs(TestResult testResult, bool filterForReport)
		{
			Log.Debug("START");
			try
			{
				var dbList = context.ScreenLogs.Where(l => l.TestResultId == testResult.Id).ToList();
				Log.Info("allList count: " + dbList.Count);
				var listPresList = dbList.OfType<ListPresentationScreenLog>().ToList();
				Log.Info("listPresList count: " + listPresList.Count);
				var recList = dbList.OfType<RecognitionScreenLog>().ToList();
				Log.Info("recList count: " + recList.Count);
				var paList = dbList.OfType<PAScreenLog>().ToList();
				Log.Info("paList count: " + paList.Count);
				var otherList = dbList.Where(l => !(l is ListPresentationScreenLog) && !(l is RecognitionScreenLog) && !(l is PAScreenLog)).ToList();
				Log.Info("otherList count: " + otherList.Count);
				// Sorting before grouping makes the first PA log for each QNum the one the
				// comparer puts first. For example, two logs for QNum 3 become one. GroupBy keeps
				// the order in which the groups first appear.
				paList.Sort(new ScreenDateTimeComparer());
				paList = paList.GroupBy(l => new { l.QNum })
					.Select(l => l.FirstOrDefault())
					.ToList(); //remove duplicates from the paList
				Log.Info("paList count after remove duplicates: " + paList.Count);

				if (filterForReport)
				{
					//Filter listPresList for only 'displayed' actions
					listPresList = listPresList.Where(l => l.ScreenAction == ScreenActions.Displayed).ToList();
					Log.Info("listPresList after filter: " + listPresList.Count);
					//Filter recList for only 'prompts'
					recList = recList.Where(l => l.IsPrompt).ToList();
					Log.Info("recList after filter: " + recList.Count);
					// Among the other logs, this drops only ListPresentation entries whose action
					// is Set; every other screen or action stays.
					otherList = otherList.Where(l => l.ScreenName != "ListPresentation" || l.ScreenAction != ScreenActions.Set).ToList();
					Log.Info("othersList after filter: " + otherList.Count);
				}
				var finalList = otherList.Concat(listPresList).Concat(recList).Concat(paList).ToList();
				Log.Info("finalList count: " + finalList.Count);
				finalList.Sort(new ScreenDateTimeComparer());
				return finalList;
			}
			catch (Exception e)
			{
				Log.Error("Error", e);
				return null;
			}
		}

		public FingerPrint AddFingerPrint(FingerPrint fingerPrint)
		{
			try
			{
				// Stamped with local time here, and GetRecentFingerPrints orders by this value.
				fingerPrint.CreatedDate = DateTime.Now;
				var insertedFingerPrint = context.FingerPrints.Add(fingerPrint);
				context.SaveChanges();
				return insertedFingerPrint;
			}
			catch (Exception e)
			{
				Log.Error("Error", e);
				return null;
			}
		}

		public IEnumerable<FingerPrint> GetRecentFingerPrints(int numRecordsToGet)
		{
			try
			{
				// Newest first, at most numRecordsToGet rows. The query is deferred, so it runs
				// when the caller enumerates the result, not inside this try.
				return context.FingerPrints.OrderByDescending(f => f.CreatedDate).Take(numRecordsToGet).AsEnumerable();
			}
			catch (Exception)
			{
				throw;
			}
		}
		#endregion
	}
}
