/*
 * Runs several service self-tests as one. ProcessTestingArgs carries a step name, its result text
 * and an optional cancellation request. TestingWebServices keeps a list of registered testers and
 * runs each with the same token, in the order they were added. It re-raises their step events as
 * its own StepProgressTesting events, and raises StepProgressWsTesting after each tester, which
 * lets handlers cancel the rest of the run. Disposing it also disposes every registered tester.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Ox.Sys.ModelException;
using IxdeNia.Sys;
using IxdeNia.Sys.Utils;

using Ox.Sys.OxServices.Contracts;

namespace Ox.Sys.OxServices.Entity.Testing
{
    [Serializable]
    public sealed class ProcessTestingArgs : ITCEventArgs, ICloneable
    {
        #region Private Members
        private string _Name;
        private IDataResult<string> _Result;
        private bool _CancelProcess;
        private bool _SupportCancellation;
        #endregion

        #region Internal
        /// <summary>
        /// These constructors are internal, so handlers outside this assembly cannot create args.
        /// The two-argument form turns cancellation off.
        /// </summary>
        internal ProcessTestingArgs(string name, IDataResult<string> result,bool SupportCancellation)
        {
            _Name = name;
            _Result = result;
            _SupportCancellation = SupportCancellation;
        }

        internal ProcessTestingArgs(string name, IDataResult<string> result)
            :this(name,result,false)
        {
        }
        #endregion

        #region Public Property
        /// <summary>
        /// Flag d'indication du support de l'annulation
        /// </summary>
        public bool SupportCancellation
        {
            get
            {
                return _SupportCancellation;
            }
        }

        /// <summary>
        /// Flag d'annulation
        /// Pour demander l'annulation du process
        /// Valeur uniqument lisible OxTechnicalException("Not supported Cancellation") si vous essayez de positionner cette valeur alors que SupportCancellation alors que SupportCancellation est a false.
        /// </summary>
        public bool CancelProcess
        {
            get { return _CancelProcess; }
            // Assigning false is ignored. Assigning true throws when cancellation is not
            // supported, and otherwise sets a flag that cannot go back to false.
            set { 
                if (value){
                    if (_SupportCancellation)
                    {
                        // Ou logic car l'annulation seras traiter dans un contexte de collection Tableau etc qui ne soit pas reset si cette valeur est vraie
                        _CancelProcess = value || _CancelProcess;
                    }
                    else
                    {
                        throw new OxTechnicalException("Not supported Cancellation");
                    }
                }
            }
        }

        /// <summary>
        /// Retourne Le nom du test en cours
        /// Valeur uniquement lisible
        /// </summary>
        public string Name
        {
            get { return _Name; }
        }

        /// <summary>
        /// Retourne le resultat de l'execution suite au process en cours
        /// Valeur uniquement lisible
        /// </summary>
        public IDataResult<string> Result
        {
            get { return _Result; }
        }
        #endregion

        #region ICloneable Members

        /// <summary>
        /// The clone uses the two-argument constructor, so it has cancellation off and
        /// CancelProcess false, whatever the source holds. Its result is a new wrapper around the
        /// source's data and result.
        /// </summary>
        public object Clone()
        {
            return new ProcessTestingArgs(Name, new DataResultService<string>(_Result.Data,_Result));
        }
        #endregion
    }


    public sealed class TestingWebServices : Ox.Sys.OxObject, ITestingApplicationServices
    {
        #region Private members 
        /// <summary>
        /// Each instance owns its own list, created empty by the constructor.
        /// </summary>
        List<ITestingApplicationServices> _TestingWebServices;
        #endregion

        #region Protected override
        /// <summary>
        /// Every registered tester is disposed after the base disposal, in the order they were
        /// added.
        /// </summary>
        protected override void ExpliciteDispose()
        {
            base.ExpliciteDispose();

            foreach(ITestingApplicationServices testing in _TestingWebServices){
                testing.Dispose();
            }
        }
        #endregion

        #region ITestingApplicationServices members
        public event ProcessTestingHandler StepProgressTesting;

        public event ProcessTestingHandler StepProgressWsTesting;

        /// <summary>
        /// Builds fresh args with cancellation on for each tester and returns the CancelProcess
        /// value left by the handlers. With several handlers, any one that sets it to true decides,
        /// since the flag cannot be reset. Without handlers, the run is never cancelled.
        /// </summary>
        private bool DoStepProgressWsTesting(ITestingApplicationServices testing,IDataResult<string> result)
        {
            if (StepProgressWsTesting != null)
            {
                ProcessTestingArgs args = new ProcessTestingArgs(testing.Name, result,true);
                StepProgressWsTesting.Invoke(this, args);
                return args.CancelProcess;
            }
            return false;
        }

        /// <summary>
        /// An array that CollectionUtils.IsElementArray rejects throws OxArgumentNullException. A
        /// null entry throws with its zero-based index, for example "testing : 2" for the third
        /// entry. Entries before it are already added and subscribed by then.
        /// </summary>
        public void AddTestingServices(params ITestingApplicationServices[] testingServericesArray)
        {
            if (!CollectionUtils.IsElementArray(testingServericesArray))
            {
                throw new OxArgumentNullException("testingServericesArray");
            }

            int k = 0;
            foreach (ITestingApplicationServices testingServerices in testingServericesArray)
            {
                if (testingServerices == null)
                {
                    throw new OxArgumentNullException("testing : " + k.ToString());
                }
                // Subscribing here makes each step event from the tester reach
                // StepProgressTesting, with this object as the sender.
                testingServerices.StepProgressTesting += new ProcessTestingHandler(this.TestingWebServices_StepProgressTesting);
                _TestingWebServices.Add(testingServerices);
                k++;    
            }
        }


        /// <summary>
        /// The same args object is passed on, so handlers see the tester's step name and result
        /// unchanged.
        /// </summary>
        private void TestingWebServices_StepProgressTesting(object sender, ProcessTestingArgs args)
        {
            if (StepProgressTesting != null)
            {
                StepProgressTesting.Invoke(this, args);
            }
        }

        /// <summary>
        /// The error flag is ORed across testers. For example, if the second of three testers fails
        /// and the third passes, the result is still an error. After each tester, handlers may
        /// cancel. The run then stops, and the combined result is marked as an error.
        /// </summary>
        public IDataResult<string> Testing(string token)
        {
            StringBuilder report = new StringBuilder();

            DataResultService<string> result = new DataResultService<string>();
            
            foreach (ITestingApplicationServices testing in _TestingWebServices)
            {
                using (IDataResult<string> testingResult = testing.Testing(token))
                {
                    report.AppendLine(testing.GetType().Name + " : ");
                    report.AppendLine(testingResult.Data);

                    result.IsError = result.IsError || testingResult.IsError;

                    if (DoStepProgressWsTesting(testing,testingResult))
                    {

                        // The cancellation notice is inserted at the start of the report, ahead of
                        // every tester's section.
                        report.Insert(0, "Testing process is cancelled : "+ testing.Name +"\r\n") ;
                        result.IsError = true;
                        break;
                    }

                }
            }

            result.Data = report.ToString();

            return result;

        }

        /// <summary>
        /// Every instance starts with its own empty list, which AddTestingServices fills.
        /// </summary>
        public TestingWebServices()
        {
            _TestingWebServices = new List<ITestingApplicationServices>();
        }


        public string Name
        {
            get { return "TestingWebServices"; }

        }
        #endregion

    }

}
