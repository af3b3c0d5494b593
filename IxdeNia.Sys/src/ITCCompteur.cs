using System;
using System.Threading;
using IxdeNia.Sys.Utils;

namespace IxdeNia.Sys {
    /// <summary>
    /// Décrit un objet compteur incrémentable, le seuil de la valeur est Int32.MinValue/Int32.MaxValue (+/- 2 147 483 647)
    /// </summary>
    public abstract class ITCCompteur : ITCObject {
        private Int32 _Compteur;
        /// <summary>
        /// Defaults span the full Int32 range; the counter starts at 0, not at Min.
        /// </summary>
        private Int32 FMin = Int32.MinValue;
        private Int32 FMax = Int32.MaxValue;
        private Int32 FStep = 1;

        /// <summary>
        /// Evènement lors de la décrémentation du compteur.
        /// </summary>
        protected abstract void DoDecCompteur(ref Int32 _Compteur);

        /// <summary>
        /// Evènement lors de l'incrémentation du compteur.
        /// </summary>
        protected abstract void DoIncCompteur(ref Int32 _Compteur);

        /// <summary>
        /// Evènement lors de la RAZ du compteur
        /// </summary>
        protected abstract void DoRazCompteur(ref Int32 _Compteur);

        /// <summary>
        /// Evènement lors de la limite max du compteur
        /// </summary>
        protected abstract void DoLimiteMax(Int32 _Compteur);
        /// <summary>
        /// Evènement lors de la limite min du compteur
        /// </summary>
        protected abstract void DoLimiteMin(Int32 _Compteur);

        /// <summary>
        /// Retourne la valeur du Compteur
        /// </summary>
        public Int32 Compteur {
            get {
                return _Compteur;
            }
        }

        /// <summary>
        /// Retourne le seuil minimum de la valeur du compteur
        /// </summary>
        public Int32 Min {
            get {
                return this.FMin;
            }
            set {
                this.FMin = value;
                // The hook fires when the new minimum is less than or equal to the current value,
                // that is, while the counter is still within the limit; the Max setter works the
                // same way.
                if (FMin <= this.Compteur) {
                    DoLimiteMin(_Compteur);
                }
            }
        }

        /// <summary>
        /// Retourne le seuil maximum de la valeur du compteur
        /// </summary>
        public Int32 Max {
            get {
                return this.FMax;
            }
            set {
                this.FMax = value;
                if (FMax >= this.Compteur) {
                    DoLimiteMax(_Compteur);
                }
            }
        }

        /// <summary>
        /// Retourne l'intervalle de décrément ou d"incrément du compteur.
        /// Par défaut : 1.
        /// </summary>
        public Int32 Step {
            get {
                return this.FStep;
            }
            set {
                this.FStep = value;
            }
        }

        /// <summary>
        /// Evènement spécifique lorsque l'action de protection est définit.
        /// </summary>
        protected virtual void DoActionSTD() { }

        /// <summary>
        /// Défini une ressource protégée
        /// </summary>
        protected void _ActionProtegee() {
            // Locks on this, the same monitor that Inc, Dec and RAZ use.
            Monitor.Enter(this);
            try {
                DoActionSTD();
            } finally {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Incrémente le compteur de 1
        /// </summary>
        /// <returns></returns>
        public Int32 Inc() {
            System.Threading.Monitor.Enter(this);
            try {
                // At Int32.MaxValue the value stays at Int32.MaxValue. Step
                // is ignored, and the value always moves by 1.
                if (this._Compteur < Int32.MaxValue) {
                    this._Compteur++;
                }
                // The subclass may change the value through ref before the limit test runs.
                DoIncCompteur(ref _Compteur);
                // Tested against the value after the hook has run; DoLimiteMax is called
                // once the counter reaches or passes Max.
                if (Compteur >= FMax) {
                    DoLimiteMax(_Compteur);
                }
                return this._Compteur;
            } finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Décrémente le compteur de 1
        /// </summary>
        /// <returns></returns>
        public Int32 Dec() {
            System.Threading.Monitor.Enter(this);
            try {
                this._Compteur--;
                DoDecCompteur(ref _Compteur);
                // DoLimiteMin is called once the counter reaches or passes Min.
                if (Compteur <= FMin) {
                    DoLimiteMin(_Compteur);
                }
                return this._Compteur;
            } finally {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Remet le compteur à la valeur minimum <see cref="Min"/>
        /// </summary>
        /// <returns></returns>
        public Int32 RAZ() {
            System.Threading.Monitor.Enter(this);
            try {
                // The counter is reset to Min, which is Int32.MinValue unless it has been changed,
                // not to 0.
                this._Compteur = this.FMin;
                DoRazCompteur(ref _Compteur);
                return this._Compteur;
            } finally {
                System.Threading.Monitor.Exit(this);
            }
        }
    }
}
