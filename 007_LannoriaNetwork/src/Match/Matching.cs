/*
 * Pairs connectors of an existing set with connectors of a new set and hands each pair to a
 * subclass through OnMatch. The Execute overloads reduce nodes, families or subfamilies to two
 * connector arrays. The array overload groups both arrays by family and subfamily with Organizer
 * and matches each existing subfamily against the new subfamily of the same name. Inside a
 * subfamily, connectors are split by gender according to the criteria and counts go to
 * OnVerifyLength. An exact pass then pairs equal maximum bandwidths, and an approximate pass pairs
 * whatever existing connectors the exact pass left. Subclasses steer matching through the state
 * criteria, the gender flag and the hooks, and any hook may throw to stop.
 */
namespace Lannoria.Network.Match
{
    using System;
    using Lannoria.Network.Connector;
    using Lannoria.Network.Node;
    using Lannoria.Network.Connector.Family;
    using Lannoria.Network.Connection;
    using Lannoria.Network.Connector.Organizer;
    using Lannoria.Network.Exception;
    using Lannoria.Diagnostics;

    public abstract class Matching
    {
        /// <summary>
        /// Leaves the criteria at the field defaults (Connected, Open, opposite gender, validation
        /// on) instead of reading the connection validation level.
        /// </summary>
        [System.Obsolete("Does not make sense to have such thing. Or it should be properly initialized")]
        public Matching()
        {
        }

        public Matching(EnumState criteriaExisting, EnumState criteriaNew, bool criteriaGenderSame)
        {
            this.CriteriaExisting = criteriaExisting;
            this.CriteriaNew = criteriaNew;
            this.CriteriaGenderSame = criteriaGenderSame;
            // The gender validation flag is read once from the shared Connection.ValidationLevel
            // table when the instance is built.
            this.CriteriaGenderValidation = Lannoria.Network.Connection.Connection.ValidationLevel[EnumValidationLevel.Gender];
        }

        public virtual void Execute(ConnectedNode nodeExisting, ConnectedNode nodeNew, EnumConnectorFamily family)
        {
            ConnectorList connectorExisting = new ConnectorList(nodeExisting.Connectors);
            ConnectorList connectorNew = new ConnectorList(nodeNew.Connectors);
            // Only connectors of the requested family go on from each node.
            this.Execute(connectorExisting[family], connectorNew[family]);
        }

        public virtual void Execute(ConnectedNode nodeExisting, ConnectedNode nodeNew, EnumConnectorSubFamily subfamily)
        {
            ConnectorList connectorExisting = new ConnectorList(nodeExisting.Connectors);
            ConnectorList connectorNew = new ConnectorList(nodeNew.Connectors);
            this.Execute(connectorExisting[subfamily], connectorNew[subfamily]);
        }

        public virtual void Execute(ConnectedNode nodeExisting, Connector connectorNew)
        {
            this.Execute(nodeExisting, new Connector[] { connectorNew });
        }

        public virtual void Execute(ConnectedNode nodeExisting, Connector[] connectorsNew)
        {
            this.Execute(nodeExisting.Connectors, connectorsNew);
        }

        public virtual void Execute(ConnectedNode nodeExisting, ConnectedNode nodeNew)
        {
            this.Execute(nodeExisting.Connectors, nodeNew.Connectors);
        }

        public virtual void Execute(Connector[] connectorsExisting, Connector[] connectorsNew)
        {
            // If either side is empty the call returns without running any hook or check.
            if (!(connectorsExisting.Length > 0) || !(connectorsNew.Length > 0))
            {
                return;
            }
            else
            {
                Organizer organizerExisting = new Organizer();
                Organizer organizerNew = new Organizer();
                organizerExisting.Add(connectorsExisting);
                organizerNew.Add(connectorsNew);
                foreach (Family familyExisting in organizerExisting.Families)
                {
                    foreach (SubFamily subfamilyExisting in familyExisting.SubFamilies)
                    {
                        // The existing side drives the iteration, so a new-side subfamily with no
                        // existing counterpart is never visited.
                        SubFamily subfamilyNew = organizerNew.Families[familyExisting.Name].SubFamilies[subfamilyExisting.Name];
                        MatchSubFamily(subfamilyExisting, subfamilyNew);
                    }
                }
            }
        }
        
        private void MatchSubFamily(SubFamily subfamilyExisting, SubFamily subfamilyNew)
        {
            // An empty subfamily on either side skips matching and checks for that subfamily.
            if (!(subfamilyExisting.Count > 0) || !(subfamilyNew.Count > 0)) return;
            Connector[] female = subfamilyExisting.Females;
            Connector[] male = subfamilyExisting.Males;
            Connector[] genderNA = subfamilyExisting.GenderNotAvailable;
            Connector[] femaleNew = subfamilyNew.Females;
            Connector[] maleNew = subfamilyNew.Males;
            Connector[] genderNANew = subfamilyNew.GenderNotAvailable;
            // With the same-gender flag, female pairs with female and male with male. With
            // opposite gender, existing female pairs with new male and the reverse.
            // Gender-unavailable connectors always pair only with each other. Without validation
            // the whole subfamily is matched as one list.
            if (CriteriaGenderValidation && CriteriaGenderSame)
            {
                // All three length checks run before any pairing, so a check that throws leaves
                // every connector of the subfamily untouched.
                this.VerifyLength(female, femaleNew);
                this.VerifyLength(male, maleNew);
                this.VerifyLength(genderNA, genderNANew);
                Connector[] exactMatchfemale = this.MatchExact(female, femaleNew);
                Connector[] exactMatchmale = this.MatchExact(male, maleNew);
                Connector[] exactMatchgenderNA = this.MatchExact(genderNA, genderNANew);
                // Each approximate pass gets the existing connectors left by the exact pass but
                // the whole new list. A new connector already paired is skipped only if its State
                // no longer equals CriteriaNew.
                this.MatchApproximate(exactMatchfemale, femaleNew);
                this.MatchApproximate(exactMatchmale, maleNew);
                this.MatchApproximate(exactMatchgenderNA, genderNANew);
            }
            else if (CriteriaGenderValidation && !CriteriaGenderSame)
            {
                this.VerifyLength(female, maleNew);
                this.VerifyLength(male, femaleNew);
                this.VerifyLength(genderNA, genderNANew);
                Connector[] exactMatchfemale = this.MatchExact(female, maleNew);
                Connector[] exactMatchmale = this.MatchExact(male, femaleNew);
                Connector[] exactMatchgenderNA = this.MatchExact(genderNA, genderNANew);
                this.MatchApproximate(exactMatchfemale, maleNew);
                this.MatchApproximate(exactMatchmale, femaleNew);
                this.MatchApproximate(exactMatchgenderNA, genderNANew);
            }

            else if (!CriteriaGenderValidation)
            {
                Connector[] notMatchedExisting = subfamilyExisting.ToArray();
                Connector[] notMatchedNew = subfamilyNew.ToArray();
                this.VerifyLength(notMatchedExisting, notMatchedNew);
                Connector[] exactMatch = this.MatchExact(notMatchedExisting, notMatchedNew);
                this.MatchApproximate(exactMatch, notMatchedNew);
            }
            else
            {
                throw new MatchingException("Unable to honor the desired level of matching");
            }
        }
    

        /// <summary>
        /// Counts connectors whose IsConnected is set and derives the remaining count for each
        /// side. For example, 5 existing with 2 connected gives remaining 3. The subclass gets all
        /// six counts and both arrays and decides whether to throw.
        /// </summary>
        private void VerifyLength(Connector[] connectorExisting, Connector[] connectorNew)
        {
            int connectorConnectedCountExisting = 0;
            foreach (Connector connector in connectorExisting)
            {
                if (connector.IsConnected)
                {
                    connectorConnectedCountExisting++;
                }
            }
            int connectorConnectedCountNew = 0;
            foreach (Connector connector in connectorNew)
            {
                if (connector.IsConnected)
                {
                    connectorConnectedCountNew++;
                }
            }

            int connectorRemainingCountExisting = connectorExisting.Length - connectorConnectedCountExisting;
            int connectorRemainingCountNew = connectorNew.Length - connectorConnectedCountNew;
            
            this.OnVerifyLength(connectorExisting.Length, connectorConnectedCountExisting, connectorRemainingCountExisting,
                connectorNew.Length, connectorConnectedCountNew, connectorRemainingCountNew, 
                connectorExisting, connectorNew);
        }

        /// <summary>
        /// Walks both arrays from the last index with two cursors. For example, existing bandwidths
        /// [1,2,4] and new [2,4] all in the right states: 4 pairs with 4, 2 pairs with 2, and the
        /// new cursor runs out. The tail loop then adds the 1 connector to the result. A larger
        /// existing connector is recorded as not acted. A larger new connector is just passed over.
        /// An existing connector in the wrong state is dropped inside the loop without being
        /// recorded.
        /// </summary>
        private Connector[] MatchExact(Connector[] subfamilyExisting, Connector[] subfamilyNew)
        {
            if (!(subfamilyExisting.Length > 0) || !(subfamilyNew.Length > 0)) return new Connector[]{};
            this.OnPreExactMatch(subfamilyExisting, subfamilyNew);

            ConnectorList connectorNotActed = new ConnectorList();
            
            // descrease order by bandwidth
            int i_new = subfamilyNew.Length - 1;
            int i_existing = subfamilyExisting.Length - 1;
            while (i_existing >= 0 && i_new >= 0)
            {
                Connector ctrExisting = subfamilyExisting[i_existing];
                Connector ctrNew = subfamilyNew[i_new];
                if (ctrExisting.State != this.CriteriaExisting)
                {
                    i_existing--;
                }
                else if (ctrNew.State != this.CriteriaNew)
                {
                    i_new--;
                }
                else if (ctrExisting.BandwidthMax == ctrNew.BandwidthMax)
                {
                    // OnMatch runs first, so OnExactMatch sees the pair after the subclass has
                    // acted on it.
                    this.OnMatch(ctrExisting, ctrNew);
                    this.OnExactMatch(ctrExisting, ctrNew);
                    i_existing--;
                    i_new--;
                }
                else if (ctrExisting.BandwidthMax > ctrNew.BandwidthMax)
                {
                    i_existing--;
                    connectorNotActed.Add(ctrExisting);
                }
                else if (ctrExisting.BandwidthMax < ctrNew.BandwidthMax)
                {
                    i_new--;
                }
                else
                {
                    throw new MatchingException("Unexpected code-block.");
                }
            }
            for (int i = i_existing; i >= 0; i--)
            {
                // all existing not processed during this iteration
                connectorNotActed.Add(subfamilyExisting[i]);
            }
            
            // The post hook gets the same leftover set that is returned for the approximate pass.
            this.OnPostExactMatch(subfamilyExisting, subfamilyNew, connectorNotActed.ToArray());

            return connectorNotActed.ToArray();
        }

        

        /// <summary>
        /// Pairs greedily from the last index down and ignores bandwidth. Any existing connector in
        /// CriteriaExisting state takes the highest remaining new connector in CriteriaNew state.
        /// For example, leftover [1] with new [2,4] pairs with the 4 connector if its state still
        /// qualifies, and otherwise steps down to 2.
        /// </summary>
        private void MatchApproximate(Connector[] subfamilyExisting, Connector[] subfamilyNew)
        {
            if (!(subfamilyExisting.Length > 0) || !(subfamilyNew.Length > 0)) return;
            this.OnPreApproximateMatch(subfamilyExisting, subfamilyNew);
            int i_new = subfamilyNew.Length - 1;
            int i_existing = subfamilyExisting.Length - 1;
            while (i_existing >= 0 && i_new >= 0)
            {
                Connector ctrExisting = subfamilyExisting[i_existing];
                Connector ctrNew = subfamilyNew[i_new];
                if (ctrExisting.State != this.CriteriaExisting)
                {
                    i_existing--;
                }
                else if (ctrNew.State != this.CriteriaNew)
                {
                    i_new--;
                }
                else
                {
                    this.OnMatch(ctrExisting, ctrNew);
                    this.OnApproximateMatch(ctrExisting, ctrNew);
                    i_existing--;
                    i_new--;
                }
            }
            this.OnPostApproximateMatch(subfamilyExisting, subfamilyNew);
        }

        /// <summary>
        /// Called once for each chosen pair, in both the exact and the approximate pass.
        /// </summary>
        protected abstract void OnMatch(Connector ctrExisting, Connector ctrNew);

        protected virtual void OnPreExactMatch(Connector[] subfamilyExisting, Connector[] subfamilyNew)
        {
        }

        protected virtual void OnExactMatch(Connector ctrExisting, Connector ctrNew)
        {
        }

        protected virtual void OnPostExactMatch(Connector[] subfamilyExisting, Connector[] subfamilyNew, Connector[] unsettledConnectors)
        {
        }

        
        protected virtual void OnPreApproximateMatch(Connector[] subfamilyExisting, Connector[] subfamilyNew)
        {
        }
        protected virtual void OnApproximateMatch(Connector ctrExisting, Connector ctrNew)
        {
        }
        protected virtual void OnPostApproximateMatch(Connector[] subfamilyExisting, Connector[] subfamilyNew)
        {
        }

        /// <summary>
        /// Called once for each gender group, or once for the whole subfamily without validation,
        /// before that group is matched. Throwing here aborts the match.
        /// </summary>
        protected abstract void OnVerifyLength(int existingConnectorCount, 
            int existingConnectedConnectorCount, int existingRemainingConnectorCount,
            int newConnectorCount, 
            int newConnectedConnectorCount, int newRemainingConnectorCount,
            Connector[] connectorExisting, Connector[] connectorNew);

        public EnumState CriteriaExisting
        {
            get
            {
                return criteriaExisting;
            }
            set
            {
                this.criteriaExisting = value;
            }
        }

        public EnumState CriteriaNew
        {
            get
            {
                return criteriaNew;
            }
            set
            {
                this.criteriaNew = value;
            }
        }

        /// <summary>
        /// CriteriaGenderSame is stored inverted in the same field, so setting either property
        /// changes both.
        /// </summary>
        public bool CriteriaGenderOpposite
        {
            get
            {
                return criteriaGenderOpposite;
            }
            set
            {
                this.criteriaGenderOpposite = value;
            }
        }

        public bool CriteriaGenderSame
        {
            get
            {
                return !this.CriteriaGenderOpposite;
            }
            set
            {
                this.CriteriaGenderOpposite = !value;
            }
        }

        public bool CriteriaGenderValidation
        {
            get
            {
                return criteriaGenderValidation;
            }
            set
            {
                this.criteriaGenderValidation = value;
            }
        }



        private EnumState criteriaExisting = EnumState.Connected;
        private EnumState criteriaNew = EnumState.Open;
        /// <summary>
        /// The default pairs opposite genders.
        /// </summary>
        private bool criteriaGenderOpposite = true;
        private bool criteriaGenderValidation = true;
    }
}
