/*
 * Checks the rules of the patient details view model and its date view model. Each test starts
 * from a complete, valid patient, then clears or changes single fields and compares the list of
 * messages from Validate, or the values that CopyFieldsToPatient writes onto a Patient.
 */
using System;
using System.Linq;
using VALRELIO.Contracts.Model;
using VALRELIO.ViewModel;
using Xunit;

namespace Tests.VALRELIO
{
    /// <summary>
    /// The new and change patient windows' rules: which fields a patient needs, the date of birth
    /// (whole or empty, not in the future) and the days a month offers.
    /// </summary>
    public class PatientDetailsTests
    {
        /// <summary>
        /// Builds a patient that passes every rule. The first name has spaces around it so the copy
        /// test can show trimming. 29 February 1980 is a real date because 1980 is a leap year.
        /// Both constructor arguments are null.
        /// </summary>
        private static PatientDetailsViewModel ValidDetails()
        {
            return new PatientDetailsViewModel(null, null)
            {
                SelectedFirstName = " Ann ",
                SelectedLastName = "Lee",
                SelectedGender = Gender.Female,
                SelectedYear = 1980,
                SelectedMonth = Month.Feb,
                SelectedDay = 29,
                SelectedEducation = Education.HighSchool
            };
        }

        [Fact]
        public void CompletePatient_PassesAndIsCopiedWithItsDateOfBirth()
        {
            var vm = ValidDetails();
            // An empty message list means the patient is valid.
            Assert.Empty(vm.Validate());

            var patient = new Patient();
            vm.CopyFieldsToPatient(patient);
            // The padded " Ann " comes out trimmed.
            Assert.Equal("Ann", patient.FirstName);
            Assert.Equal(Gender.Female, patient.Gender);
            Assert.Equal(new DateTime(1980, 2, 29), patient.DateOfBirth.ToDateTime());
        }

        [Fact]
        public void MissingNamesAndGender_AreEachReported()
        {
            var vm = ValidDetails();
            vm.SelectedFirstName = " ";
            vm.SelectedLastName = null;
            vm.SelectedGender = Gender.NotSelected;
            // Both a blank string and null count as a missing name. The messages come in the order
            // first name, last name, gender.
            Assert.Equal(new[] { PatientDetailsViewModel.FirstNameRequired, PatientDetailsViewModel.LastNameRequired, PatientDetailsViewModel.GenderRequired },
                         vm.Validate());
        }

        [Fact]
        public void DateOfBirth_MustBeWholeOrEmpty_AndNotInTheFuture()
        {
            var vm = ValidDetails();
            // The steps reuse one view model, so each check depends on the fields the step before
            // it left.
            vm.SelectedDay = null;
            Assert.Equal(new[] { PatientDetailsViewModel.IncompleteDateOfBirth }, vm.Validate());

            // With year, month and day all cleared, no date is given, which is allowed and copies
            // as a null date of birth.
            vm.SelectedYear = null;
            vm.SelectedMonth = Month.NotSelected;
            Assert.Empty(vm.Validate());
            var patient = new Patient();
            vm.CopyFieldsToPatient(patient);
            Assert.Null(patient.DateOfBirth);

            // This is built from today's date so the date of birth is always one day in the
            // future, whenever the test runs.
            DateTime tomorrow = DateTime.Today.AddDays(1);
            vm.SelectedYear = tomorrow.Year;
            vm.SelectedMonth = (Month)tomorrow.Month;
            vm.SelectedDay = tomorrow.Day;
            Assert.Equal(new[] { PatientDetailsViewModel.FutureDateOfBirth }, vm.Validate());
        }

        [Fact]
        public void Days_FollowTheYearAndMonth_AndAreEmptyWithoutAMonth()
        {
            var vm = new DateViewModel { SelectedYear = 2024, SelectedMonth = Month.Feb };
            // 2024 is a leap year, so February has days 1 to 29. In 2023 it has 28.
            Assert.Equal(Enumerable.Range(1, 29), vm.Days);
            vm.SelectedYear = 2023;
            Assert.Equal(28, vm.Days.Count);
            vm.SelectedMonth = Month.NotSelected;
            Assert.Empty(vm.Days);
        }
    }
}
